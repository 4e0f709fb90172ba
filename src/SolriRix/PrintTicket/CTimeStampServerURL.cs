/*
 * Configures string property ServerURL under DocumentTimeStamp with limits 0 and 254; unlike the
 * other string properties, its default is a fixed non-empty address.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampServerURL : StringProperty {
        internal CTimeStampServerURL() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 254;
            m_defaultValue = "http://tss3161.e-timing.ne.jp/astdtssvr/TSRequest";
            m_featureName = "DocumentTimeStamp";
            m_optionName = "ServerURL";
            m_scoredPropertyName = "ServerURL";
        }
    }
}
