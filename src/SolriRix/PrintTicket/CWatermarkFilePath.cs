/*
 * Configures a StringPathProperty for the FilePath scored property of PageWatermark's
 * ImageWatermark option, with limits 0 and 259 and an empty default; CWatermarkPdfFilePath uses
 * the same scored name under PDFWatermark instead.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　画像ファイルパス
        internal class CWatermarkFilePath : StringPathProperty
        {
            // コンストラクタ
            internal CWatermarkFilePath()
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
                m_optionName = "ImageWatermark";
                m_scoredPropertyName = "FilePath";
            }
        }
    }
}
