/*
 * Configures string property UserPasswordString under DocumentSecurity and option Password, with
 * limits 0 and 60 and empty before, after and default values.
 */
namespace SolriRix.PrintTicket {
    class CUserPasswordString : StringProperty {
        internal CUserPasswordString() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 60;
            m_defaultValue = "";
            m_featureName = "DocumentSecurity";
            m_optionName = "Password";
            m_scoredPropertyName = "UserPasswordString";
        }
    }
}
