/*
 * Configures an integer property for feature DocumentOutputInfo, with option and scored property
 * both AddDateFileName, limits 0 to 3 and default 0.
 */
namespace SolriRix.PrintTicket {
    class CAddDateFileName : IntegerProperty {
        internal CAddDateFileName() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 3;
            m_defaultValue = 0;
            m_featureName = "DocumentOutputInfo";
            m_optionName = "AddDateFileName";
            m_scoredPropertyName = "AddDateFileName";
        }
    }
}
