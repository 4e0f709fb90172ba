/*
 * Configures an IntegerProperty for the Page scored property of PageWatermark's PDFWatermark
 * option, with limits 1 and 99999 and default 1, so zero falls below the range.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　ページ
        internal class CWatermarkPdfPage : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkPdfPage()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1;
                m_upperLimit = 99999;
                m_defaultValue = 1;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "PDFWatermark";
                m_scoredPropertyName = "Page";
            }
        }
    }
}
