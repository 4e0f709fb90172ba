/*
 * Configures string property LicensePassword under DocumentTimeStamp, with limits 0 and 60 and
 * empty before, after and default values.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampLicensePassword : StringProperty {
        internal CTimeStampLicensePassword() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 60;
            m_defaultValue = "";
            m_featureName = "DocumentTimeStamp";
            m_optionName = "LicensePassword";
            m_scoredPropertyName = "LicensePassword";
        }
    }
}
