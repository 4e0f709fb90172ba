/*
 * Configures integer property ImprintPage under DocumentTimeStamp, with a range from -99999 to
 * 99999 that admits negatives, and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampImprintPage : IntegerProperty {
        internal CTimeStampImprintPage() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -99999;
            m_upperLimit = 99999;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "ImprintPage";
            m_scoredPropertyName = "ImprintPage";
        }
    }
}
