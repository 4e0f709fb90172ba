/*
 * Configures an IntegerProperty for the TextRenderingMode scored property of PageWatermark's
 * TextWatermark option, with limits 0 and 7 and default 0; both held values also start at zero.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　描画モード
        internal class CWatermarkTextRenderingMode : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkTextRenderingMode()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 7;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "TextRenderingMode";
            }
        }
    }
}
