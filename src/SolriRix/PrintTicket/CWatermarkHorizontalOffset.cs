/*
 * Configures an IntegerProperty for the Horizontal scored property of PageWatermark's Position
 * option, with symmetric limits -35277 and 35277 and default 0, matching
 * CWatermarkVerticalOffset's range.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 横オフセット
        internal class CWatermarkHorizontalOffset : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkHorizontalOffset()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = -35277;
                m_upperLimit = 35277;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "Position";
                m_scoredPropertyName = "Horizontal";
            }
        }
    }
}
