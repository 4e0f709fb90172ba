/*
 * Configures an IntegerProperty for the Foreground scored property under PageWatermark's Position
 * option, with limits 0 and 1 and default 0, so it sits alongside BasePosition and the offsets
 * under the same option.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 表示位置指定
        internal class CForeground : IntegerProperty
        {
            // コンストラクタ
            internal CForeground()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 1;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "Position";
                m_scoredPropertyName = "Foreground";
            }
        }
    }
}
