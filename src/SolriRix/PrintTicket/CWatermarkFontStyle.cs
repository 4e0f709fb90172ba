/*
 * Configures an IntegerProperty for the FontStyle scored property of PageWatermark's TextWatermark
 * option, with limits 0 and 3 and default 0, alongside the other text watermark settings.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　スタイル
        internal class CWatermarkFontStyle : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkFontStyle()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 3;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "FontStyle";
            }
        }
    }
}
