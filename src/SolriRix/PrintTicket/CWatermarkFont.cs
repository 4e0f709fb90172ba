/*
 * Configures a StringProperty for the Font scored property of PageWatermark's TextWatermark
 * option, with limits 0 and 255 and empty held values. Its default font name depends on the
 * current culture when the object is constructed.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　フォント
        internal class CWatermarkFont : StringProperty
        {
            // コンストラクタ
            internal CWatermarkFont()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 255;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "Font";

                int lcid = 0;
                lcid = System.Globalization.CultureInfo.CurrentCulture.LCID;
                // CurrentCulture is read once, here, so an LCID of 1041 gives MS-PGothic and any
                // other culture gives Arial-BoldMT; a later culture change does not alter this
                // default.
                if (lcid == 1041)
                {
                    m_defaultValue = "MS-PGothic";
                }
                else 
                {
                    m_defaultValue = "Arial-BoldMT";
                }
            }
        }
    }
}
