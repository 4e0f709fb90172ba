/*
 * Configures integer property OwnerPasswordFlag under feature DocumentSecurity and option
 * Password, with limits 0 and 1 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class COwnerPasswordFlag : IntegerProperty {
        internal COwnerPasswordFlag() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "Password";
            m_scoredPropertyName = "OwnerPasswordFlag";
        }
    }
}
