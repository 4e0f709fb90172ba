/*
 * Configures an IntegerProperty for the Tiling scored property of PageWatermark's Decoration
 * option, with limits 0 and 1 and default 0, next to Angle and CA under the same option.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　タイル状に印刷
        internal class CWatermarkTiling : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkTiling()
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
                m_optionName = "Decoration";
                m_scoredPropertyName = "Tiling";
            }
        }
    }
}
