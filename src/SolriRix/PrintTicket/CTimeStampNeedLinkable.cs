/*
 * Configures integer property NeedLinkable under DocumentTimeStamp and option NeedLinkable, with
 * limits 0 and 1 and a default of 1.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampNeedLinkable : IntegerProperty {
        internal CTimeStampNeedLinkable() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "NeedLinkable";
            m_scoredPropertyName = "NeedLinkable";
        }
    }
}
