/*
 * Configures a StringProperty for PageLink's TextColor option, with limits 0 and 256 and an empty
 * default, while CLinkLineColor keeps its colour as an integer.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　リンク文字色
        internal class CLinkTextColor : StringProperty
        {
            // コンストラクタ
            internal CLinkTextColor()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 256;
                m_defaultValue = "";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "TextColor";
                m_scoredPropertyName = "TextColor";
            }
        }
    }
}
