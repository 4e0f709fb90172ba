/*
 * Configures an IntegerProperty for the Magnification scored property of PageWatermark's
 * PDFWatermark option, with limits 1 and 100; the default 100 equals the upper limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　拡大倍率
        internal class CWatermarkPdfMagnification : IntegerProperty
        {
            internal CWatermarkPdfMagnification()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1;
                m_upperLimit = 100;
                m_defaultValue = 100;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "PDFWatermark";
                m_scoredPropertyName = "Magnification";
            }
        }
    }
}
