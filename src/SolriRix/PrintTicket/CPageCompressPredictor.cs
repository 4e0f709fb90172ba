/*
 * Configures an IntegerProperty for the Predictor scored property and option under
 * PageCompression, with limits 1 and 15 and default 1, so zero lies below the lower limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //  ページ圧縮・フォント情報の圧縮の予測処理
        internal class CPageCompressPredictor : IntegerProperty
        {
            // コンストラクタ
            internal CPageCompressPredictor()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1;
                m_upperLimit = 15;
                m_defaultValue = 1;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "Predictor";
                m_scoredPropertyName = "Predictor";
            }
        }
    }
}
