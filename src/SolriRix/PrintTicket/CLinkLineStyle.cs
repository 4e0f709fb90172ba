/*
 * Configures an IntegerProperty for the LineStyle scored property of PageLink's Appearance option,
 * with limits 0 and 4 and default 0; it shares that option with DashPattern, LineColor and
 * LineWidth.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 線の種類
        internal class CLinkLineStyle : IntegerProperty
        {
            // コンストラクタ
            internal CLinkLineStyle()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 4;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "Appearance";
                m_scoredPropertyName = "LineStyle";
            }
        }
    }
}
