/*
 * Configures an IntegerProperty for the RemoveBlankPage option of PageInformation, with limits 0
 * and 1 and default 0; both held values also start at zero until they are set.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　白紙ページの印刷不要の指定識別
        internal class CRemoveBlankPage : IntegerProperty
        {
            // コンストラクタ
            internal CRemoveBlankPage()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 1;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageInformation";
                m_optionName = "RemoveBlankPage";
                m_scoredPropertyName = "RemoveBlankPage";
            }
        }
    }
}
