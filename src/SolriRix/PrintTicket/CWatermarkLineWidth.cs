/*
 * Configures an IntegerProperty for the LineWidth scored property of PageWatermark's TextWatermark
 * option, with limits 12 and 12000 and default 24; the held values start at 0, which is below the
 * limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　線幅
        internal class CWatermarkLineWidth : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkLineWidth()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 12;
                m_upperLimit = 12000;
                m_defaultValue = 24;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "TextWatermark";
                m_scoredPropertyName = "LineWidth";
            }
        }
    }
}
