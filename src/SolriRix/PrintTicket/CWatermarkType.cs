/*
 * Configures an IntegerProperty for the WatermarkType scored property and option of PageWatermark,
 * with limits 0 and 3 and default 0; its option name differs from those of the Text, Image and PDF
 * watermark settings.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　透かし種類
        internal class CWatermarkType : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkType()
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
                m_optionName = "WatermarkType";
                m_scoredPropertyName = "WatermarkType";
            }
        }
    }
}
