/*
 * Configures a StringProperty for the Text scored property of PageWatermark's TextWatermark
 * option, with limits 0 and 255 and an empty default, the same limits that CWatermarkFont uses.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 透かし文字列
        internal class CWatermarkText : StringProperty
        {
            // コンストラクタ
            internal CWatermarkText()
                : base()
            {
                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 255;
                m_defaultValue = "";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "Text";
            }
        }
    }
}
