/*
 * Configures integer property LicensePasswordSL under DocumentTimeStamp, with limits 0 to 8 and
 * default 0, the same limits as the Password SL property.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampLicenseSL : IntegerProperty {
        internal CTimeStampLicenseSL() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 8;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "LicensePasswordSL";
            m_scoredPropertyName = "LicensePasswordSL";
        }
    }
}
