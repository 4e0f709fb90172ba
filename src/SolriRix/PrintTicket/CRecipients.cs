/*
 * Configures string property Recipients under DocumentSecurity and option PKI, with limits 0 and
 * 4096 and an empty default.
 */
namespace SolriRix.PrintTicket {
    class CRecipients : StringProperty {
        internal CRecipients() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 4096;
            m_defaultValue = "";
            m_featureName = "DocumentSecurity";
            m_optionName = "PKI";
            m_scoredPropertyName = "Recipients";
        }
    }
}
