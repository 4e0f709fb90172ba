/*
 * Configures an IntegerProperty for the ItalicAngle scored property of PageWatermark's
 * TextWatermark option, with limits int.MinValue and int.MaxValue, so every int is within range,
 * and default 0.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　斜体角度
        internal class CWatermarkItalicAngle : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkItalicAngle()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = int.MinValue;
                m_upperLimit = int.MaxValue;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "ItalicAngle";
            }
        }
    }
}
