/*
 * Configures an IntegerProperty for PageLink's Appearance LineColor with limits int.MinValue and
 * int.MaxValue, so every int lies within them; the default 0xFFFFFF is 16777215.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 線の色
        internal class CLinkLineColor : IntegerProperty
        {
            // コンストラクタ
            internal CLinkLineColor()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = int.MinValue;
                m_upperLimit = int.MaxValue;
                m_defaultValue = 0xFFFFFF;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "Appearance";
                m_scoredPropertyName = "LineColor";
            }
        }
    }
}
