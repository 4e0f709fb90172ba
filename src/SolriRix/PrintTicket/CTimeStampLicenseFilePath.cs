/*
 * Configures string path property LicenseFilePath under DocumentTimeStamp with limits 0 and 254,
 * and, like LogPath, also sets m_IsByteCheck to true.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampLicenseFilePath : StringPathProperty {
        internal CTimeStampLicenseFilePath() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 254;
            m_defaultValue = "";
            m_featureName = "DocumentTimeStamp";
            m_optionName = "LicenseFilePath";
            m_scoredPropertyName = "LicenseFilePath";
            m_IsByteCheck = true;
        }
    }
}
