/*
 * Configures integer property DateFormat under DocumentTimeStamp; its range starts at 1 rather
 * than 0, runs to 15, and has default 1.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampDateFormat : IntegerProperty {
        internal CTimeStampDateFormat() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 1;
            m_upperLimit = 15;
            m_defaultValue = 1;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "DateFormat";
            m_scoredPropertyName = "DateFormat";
        }
    }
}
