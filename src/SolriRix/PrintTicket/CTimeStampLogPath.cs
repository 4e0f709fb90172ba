/*
 * Configures string path property LogPath under DocumentTimeStamp with limits 0 and 254, and sets
 * m_IsByteCheck to true, as LicenseFilePath does.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampLogPath : StringPathProperty {
        internal CTimeStampLogPath() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 254;
            m_defaultValue = "";
            m_featureName = "DocumentTimeStamp";
            m_optionName = "LogPath";
            m_scoredPropertyName = "LogPath";
            m_IsByteCheck = true;
        }
    }
}
