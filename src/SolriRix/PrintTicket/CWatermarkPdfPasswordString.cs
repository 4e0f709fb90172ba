/*
 * Configures a StringProperty for the PasswordString scored property of PageWatermark's
 * PDFWatermark option, with limits 0 and 60 and an empty default, beside the PDF path, page and
 * magnification settings.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　パスワード
        internal class CWatermarkPdfPasswordString : StringProperty
        {
            // コンストラクタ
            internal CWatermarkPdfPasswordString()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 60;
                m_defaultValue = "";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "PDFWatermark";
                m_scoredPropertyName = "PasswordString";
            }
        }
    }
}
