/*
 * Configures integer property TimeZoneDifference under DocumentTimeStamp; its range of -720 to 840
 * is not centred on zero, and its default is 540.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampTimeZoneDifference : IntegerProperty {
        internal CTimeStampTimeZoneDifference() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -720;
            m_upperLimit = 840;
            m_defaultValue = 540;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "TimeZoneDifference";
            m_scoredPropertyName = "TimeZoneDifference";
        }
    }
}
