/*
 * Configures an IntegerProperty for the CA scored property of PageWatermark's Decoration option,
 * with limits 0 and 100 and default 50, next to Angle and Tiling under the same option.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　不透明度
        internal class CWatermarkCA : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkCA()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 100;
                m_defaultValue = 50;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "Decoration";
                m_scoredPropertyName = "CA";
            }
        }
    }
}
