/*
 * Configures integer property CreationPolicy under DocumentTimeStamp and option CreationPolicy,
 * with limits 0 to 3 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampCreationPolicy : IntegerProperty {
        internal CTimeStampCreationPolicy() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 3;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "CreationPolicy";
            m_scoredPropertyName = "CreationPolicy";
        }
    }
}
