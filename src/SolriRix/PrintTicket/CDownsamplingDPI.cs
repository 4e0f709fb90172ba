/*
 * Configures an IntegerProperty for the DownsamplingDPI scored property and option under
 * PageCompression, with limits 72 and 2400 and default 150; this setting is held apart from
 * CDownsampling's Downsampling value under the same feature.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　ダウンサンプリング解像度
        internal class CDownsamplingDPI : IntegerProperty
        {
            // コンストラクタ
            internal CDownsamplingDPI()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 72;
                m_upperLimit = 2400;
                m_defaultValue = 150;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "DownsamplingDPI";
                m_scoredPropertyName = "DownsamplingDPI";
            }
        }
    }
}
