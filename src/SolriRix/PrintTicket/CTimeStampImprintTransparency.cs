/*
 * Configures integer property ImprintTransparency under DocumentTimeStamp, with limits 1 to 3, so
 * 0 falls outside the range, and a default of 1.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampImprintTransparency : IntegerProperty {
        internal CTimeStampImprintTransparency() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 1;
            m_upperLimit = 3;
            m_defaultValue = 1;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "ImprintTransparency";
            m_scoredPropertyName = "ImprintTransparency";
        }
    }
}
