/*
 * Sets up integer property ColorProfile under DocumentStandard and OutputIntent; the lower limit
 * and the default are both -1, and the upper limit is 17.
 */
namespace SolriRix.PrintTicket {
    class CColorProfile : IntegerProperty {
        internal CColorProfile() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -1;
            m_upperLimit = 17;
            m_featureName = "DocumentStandard";
            m_optionName = "OutputIntent";
            m_scoredPropertyName = "ColorProfile";
            m_defaultValue = -1;
        }
    }
}
