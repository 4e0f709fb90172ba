/*
 * Configures an IntegerProperty for the Size scored property of PageWatermark's TextWatermark
 * option, with limits 10 and 1000 and default 90; the held values start at 0, which is below the
 * lower limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　フォントサイズ
        internal class CWatermarkFontSize : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkFontSize()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 10;
                m_upperLimit = 1000;
                m_defaultValue = 90;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "Size";
            }
        }
    }
}
