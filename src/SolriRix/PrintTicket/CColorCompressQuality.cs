/*
 * Configures an IntegerProperty for the Quality scored property of the Color option under
 * PageCompression, next to CColorCompressMethod's Method, with limits 1 and 100 and default 55, so
 * zero lies below the lower limit.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　カラーの画質指定
        internal class CColorCompressQuality : IntegerProperty
        {
            // コンストラクタ
            internal CColorCompressQuality()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1;
                m_upperLimit = 100;
                m_defaultValue = 55;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "Color";
                m_scoredPropertyName = "Quality";
            }
        }
    }
}
