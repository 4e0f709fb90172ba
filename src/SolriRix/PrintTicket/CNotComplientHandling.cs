/*
 * Configures integer property NotComplientHandling under feature DocumentStandard and an option of
 * the same name, with limits 0 and 1 and default 1.
 */
namespace SolriRix.PrintTicket {
    class CNotComplientHandling : IntegerProperty {
        internal CNotComplientHandling() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "DocumentStandard";
            m_optionName = "NotComplientHandling";
            m_scoredPropertyName = "NotComplientHandling";
        }
    }
}
