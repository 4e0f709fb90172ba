/*
 * Configures integer property Major under DocumentOutputInfo and option PDFVersion, with limits 0
 * to 99 and a default of 2.
 */
namespace SolriRix.PrintTicket {
    class CPDFMajorVersion : IntegerProperty {
        internal CPDFMajorVersion() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 99;
            m_defaultValue = 2;
            m_featureName = "DocumentOutputInfo";
            m_optionName = "PDFVersion";
            m_scoredPropertyName = "Major";
        }
    }
}
