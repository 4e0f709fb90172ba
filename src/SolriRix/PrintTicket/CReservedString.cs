/*
 * Configures string property ReservedString under DocumentReserved, with limits 0 and 128 and
 * empty before, after and default values.
 */
namespace SolriRix.PrintTicket {
    class CReservedString : StringProperty {
        internal CReservedString() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 128;
            m_defaultValue = "";
            m_featureName = "DocumentReserved";
            m_optionName = "ReservedString";
            m_scoredPropertyName = "ReservedString";
        }
    }
}
