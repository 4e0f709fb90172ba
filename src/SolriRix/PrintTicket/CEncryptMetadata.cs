/*
 * Configures integer property EncryptMetadata under feature DocumentSecurity, with limits 0 and 1
 * and a default of 1, the upper limit.
 */
namespace SolriRix.PrintTicket {
    class CEncryptMetadata : IntegerProperty {
        internal CEncryptMetadata() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "DocumentSecurity";
            m_optionName = "EncryptMetadata";
            m_scoredPropertyName = "EncryptMetadata";
        }
    }
}
