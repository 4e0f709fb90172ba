/*
 * Configures integer property ValidateErrorHandling under feature DocumentSecurity and option PKI,
 * with limits 0 and 1 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CValidateErrorHandling : IntegerProperty {
        internal CValidateErrorHandling() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "PKI";
            m_scoredPropertyName = "ValidateErrorHandling";
        }
    }
}
