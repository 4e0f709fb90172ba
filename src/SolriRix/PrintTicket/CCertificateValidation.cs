/*
 * Sets up integer property CertificateValidation under feature DocumentSecurity and option PKI,
 * with limits 0 through 15 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CCertificateValidation : IntegerProperty {
        internal CCertificateValidation() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 15;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "PKI";
            m_scoredPropertyName = "CertificateValidation";
        }
    }
}
