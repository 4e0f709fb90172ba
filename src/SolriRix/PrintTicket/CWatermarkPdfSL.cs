/*
 * Configures an IntegerProperty for the SL scored property of PageWatermark's PDFWatermark option,
 * with limits 0 and 8 and default 0; both held values also start at zero.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　サイズ指定
        internal class CWatermarkPdfSL : IntegerProperty
        {
            // コンストラクタ
            internal CWatermarkPdfSL()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 8;
                m_defaultValue = 0;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageWatermark";
                m_optionName = "PDFWatermark";
                m_scoredPropertyName = "SL";
            }
        }
    }
}
