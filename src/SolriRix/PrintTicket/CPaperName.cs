/*
 * Configures a StringProperty for the PaperName scored property and option of PageInformation,
 * with limits 0 and 256 and default "A4"; it is separate from CPageMediaSizeName's default "ISOA4"
 * under PageMediaSize.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 用紙名
        internal class CPaperName : StringProperty
        {
            // コンストラクタ
            internal CPaperName()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 256;
                m_defaultValue = "A4";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageInformation";
                m_optionName = "PaperName";
                m_scoredPropertyName = "PaperName";
            }
        }
    }
}
