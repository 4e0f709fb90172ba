/*
 * Configures integer property TimeOut under DocumentTimeStamp and option TimeOut, with limits 0 to
 * 999 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampTimeOut : IntegerProperty {
        internal CTimeStampTimeOut() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 999;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "TimeOut";
            m_scoredPropertyName = "TimeOut";
        }
    }
}
