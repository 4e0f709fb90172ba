/*
 * Configures an IntegerProperty for the Scale scored property and option of PageInformation, with
 * limits 1 and 1000 and default 100, so zero falls below the lower limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　拡大/縮小（％）
        internal class CScale : IntegerProperty
        {
            // コンストラクタ
            internal CScale()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1;
                m_upperLimit = 1000;
                m_defaultValue = 100;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageInformation";
                m_optionName = "Scale";
                m_scoredPropertyName = "Scale";
            }
        }
    }
}
