/*
 * Configures a StringProperty for the DashPattern scored property of PageLink's Appearance option,
 * with limits 0 and 256. The default is the text "[3]", while both held values start empty.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　点線
        internal class CLinkDashPattern : StringProperty
        {
            // コンストラクタ
            internal CLinkDashPattern()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 256;
                m_defaultValue = "[3]";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "Appearance";
                m_scoredPropertyName = "DashPattern";
            }
        }
    }
}
