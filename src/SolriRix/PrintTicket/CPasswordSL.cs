/*
 * Configures integer property SL under DocumentSecurity and option Password, with limits 0 to 8
 * and a default of 0.
 */
namespace SolriRix.PrintTicket {
    class CPasswordSL : IntegerProperty {
        internal CPasswordSL() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 8;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "Password";
            m_scoredPropertyName = "SL";
        }
    }
}
