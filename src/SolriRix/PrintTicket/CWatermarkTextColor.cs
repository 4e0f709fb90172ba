/*
 * Configures an IntegerProperty for the Color scored property of PageWatermark's TextWatermark
 * option, with limits 0 and 16777215, which is 0xFFFFFF or the largest 24-bit value, and default
 * 0.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　文字色
        internal class CWatermarkTextColor : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkTextColor()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 16777215;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "Color";
            }
        }
    }
}
