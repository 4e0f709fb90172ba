/*
 * Configures integer property ImprintPointX under DocumentTimeStamp, with limits 0 to 99999 and a
 * default of 0, the same as ImprintPointY.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampImprintPointX : IntegerProperty {
        internal CTimeStampImprintPointX() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 99999;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "ImprintPointX";
            m_scoredPropertyName = "ImprintPointX";
        }
    }
}
