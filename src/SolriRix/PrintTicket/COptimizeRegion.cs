/*
 * Configures an IntegerProperty for the OptimizeRegion option of the PageFont feature, with limits
 * 0 and 1 and default 1. It has no conflict-flag override, unlike some other PageFont settings.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // フォントを最適にする識別
        internal class COptimizeRegion : IntegerProperty
        {
            // コンストラクタ
            internal COptimizeRegion()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 1;
                m_defaultValue = 1;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageFont";
                m_optionName = "OptimizeRegion";
                m_scoredPropertyName = "OptimizeRegion";
            }
        }
    }
}
