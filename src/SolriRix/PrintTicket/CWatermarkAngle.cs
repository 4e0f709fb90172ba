/*
 * Configures an IntegerProperty for the Angle scored property of PageWatermark's Decoration
 * option, with limits -180 and 180 and default 0; it is the only Decoration setting here that
 * allows negative values.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　角度
        internal class CWatermarkAngle : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkAngle()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = -180;
                m_upperLimit = 180;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "Decoration";
                m_scoredPropertyName = "Angle";
            }
        }
    }
}
