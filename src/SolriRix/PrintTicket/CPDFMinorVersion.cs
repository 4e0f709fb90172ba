/*
 * Configures integer property Minor under DocumentOutputInfo and option PDFVersion, beside Major,
 * with limits 0 to 99 and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CPDFMinorVersion : IntegerProperty {
        internal CPDFMinorVersion() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 99;
            m_defaultValue = 0;
            m_featureName = "DocumentOutputInfo";
            m_optionName = "PDFVersion";
            m_scoredPropertyName = "Minor";
        }
    }
}
