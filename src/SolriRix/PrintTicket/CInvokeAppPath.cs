/*
 * Configures string path property InvokeAppPath under DocumentPostProcessing, with limits 0 and
 * 259 and empty before, after and default values.
 */
namespace SolriRix.PrintTicket {
    class CInvokeAppPath : StringPathProperty {
        internal CInvokeAppPath() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 259;
            m_defaultValue = "";
            m_featureName = "DocumentPostProcessing";
            m_optionName = "InvokeAppPath";
            m_scoredPropertyName = "InvokeAppPath";
        }
    }
}
