/*
 * Configures an IntegerProperty for the Width scored property of PageWatermark's ImageWatermark
 * option, with limits 11 and 50800 and default 11, the same values that CWatermarkImageHeight
 * uses.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　幅
        internal class CWatermarkImageWidth : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkImageWidth()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 11;
                m_upperLimit = 50800;
                m_defaultValue = 11;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "ImageWatermark";
                m_scoredPropertyName = "Width";
            }
        }
    }
}
