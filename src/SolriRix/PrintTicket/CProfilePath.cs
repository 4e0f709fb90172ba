/*
 * Configures string path property ProfilePath under DocumentStandard and option OutputIntent, with
 * limits 0 and 256, below the 259 used by OutputPath.
 */
namespace SolriRix.PrintTicket {
    class CProfilePath : StringPathProperty {
        internal CProfilePath() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 256;
            m_defaultValue = "";
            m_featureName = "DocumentStandard";
            m_optionName = "OutputIntent";
            m_scoredPropertyName = "ProfilePath";
        }
    }
}
