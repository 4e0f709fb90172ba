/*
 * Configures a StringPathProperty for the FilePath scored property of PageWatermark's PDFWatermark
 * option, with limits 0 and 259 and an empty default; the image watermark's path uses the same
 * scored name under ImageWatermark.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　PDF ファイル（パス）
        internal class CWatermarkPdfFilePath : StringPathProperty
        {
            // コンストラクタ
            internal CWatermarkPdfFilePath()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 259;
                m_defaultValue = "";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "PDFWatermark";
                m_scoredPropertyName = "FilePath";
            }
        }
    }
}
