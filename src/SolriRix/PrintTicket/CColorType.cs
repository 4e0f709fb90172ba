/*
 * Configures an IntegerProperty for the ColorType scored property and option under the
 * PageInformation feature, with limits 0 and 2 and default 0; the held before and after values
 * also start at zero.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　カラー識別
        internal class CColorType : IntegerProperty
        {
            // コンストラクタ
            internal CColorType()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 2;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageInformation";
                m_optionName = "ColorType";
                m_scoredPropertyName = "ColorType";
            }
        }
    }
}
