/*
 * Configures integer property IgnoreError under DocumentTimeStamp and option IgnoreError, with
 * limits 0 and 1 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampIgnoreError : IntegerProperty {
        internal CTimeStampIgnoreError() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "IgnoreError";
            m_scoredPropertyName = "IgnoreError";
        }
    }
}
