/*
 * Configures an IntegerProperty for the MiterLimit scored property of PageWatermark's
 * TextWatermark option, with limits 1414 and 114593 and default 10000, which lies between them;
 * the held values start at 0.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // マイター限界
        internal class CWatermarkMiterLimit : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkMiterLimit()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1414;
                m_upperLimit = 114593;
                m_defaultValue = 10000;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "MiterLimit";
            }
        }
    }
}
