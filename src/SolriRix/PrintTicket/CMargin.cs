/*
 * Configures an IntegerProperty for the Margin scored property and option of the PageInformation
 * feature, with limits 0 and 9999 and default 0; both held values start at zero.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　余白
        internal class CMargin : IntegerProperty
        {
            // コンストラクタ
            internal CMargin()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 9999;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageInformation";
                m_optionName = "Margin";
                m_scoredPropertyName = "Margin";
            }
        }
    }
}
