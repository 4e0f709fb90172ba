/*
 * Configures integer property CRLValidateMode under feature DocumentSecurity and option PKI, with
 * lower limit 0, upper limit 2 and default 0.
 */
namespace SolriRix.PrintTicket {
    class CCRLValidateMode : IntegerProperty {
        internal CCRLValidateMode() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 2;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "PKI";
            m_scoredPropertyName = "CRLValidateMode";
        }
    }
}
