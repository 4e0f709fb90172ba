/*
 * Configures a StringProperty for the EmbeddedFontList option of the PageFont feature, with limits
 * 0 and 4096; the default and both held values start as empty strings, unlike most integer
 * settings here.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　印刷データに一緒に保存するフォント名
        internal class CEmbeddedFontList : StringProperty
        {
            // コンストラクタ
            internal CEmbeddedFontList()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 4096;
                m_defaultValue = "";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageFont";
                m_optionName = "EmbeddedFontList";
                m_scoredPropertyName = "EmbeddedFontList";
            }
        }
    }
}
