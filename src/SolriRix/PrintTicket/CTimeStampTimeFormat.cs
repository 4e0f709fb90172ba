/*
 * Configures integer property TimeFormat under DocumentTimeStamp, with limits 1 to 4, so 0 is
 * excluded, and a default of 1.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampTimeFormat : IntegerProperty {
        internal CTimeStampTimeFormat() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 1;
            m_upperLimit = 4;
            m_defaultValue = 1;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "TimeFormat";
            m_scoredPropertyName = "TimeFormat";
        }
    }
}
