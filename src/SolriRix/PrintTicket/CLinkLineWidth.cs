/*
 * Configures an IntegerProperty for PageLink's Appearance LineWidth, with lower limit 0, upper
 * limit int.MaxValue and default 0, so only negative values fall below the range.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　外観
        internal class CLinkLineWidth : IntegerProperty
        {
            // コンストラクタ
            internal CLinkLineWidth()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = int.MaxValue;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "Appearance";
                m_scoredPropertyName = "LineWidth";
            }
        }
    }
}
