/*
 * Configures an IntegerProperty for the BasePosition scored property under the PageWatermark
 * feature's Position option, with limits 0 and 8 and default 0. CForeground and both watermark
 * offset classes use the same feature and option but different scored properties.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        // 初期表示位置指定
        internal class CBasePosition : IntegerProperty
        {
            // コンストラクタ
            internal CBasePosition()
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
                m_optionName = "Position";
                m_scoredPropertyName = "BasePosition";
            }
        }
    }
}
