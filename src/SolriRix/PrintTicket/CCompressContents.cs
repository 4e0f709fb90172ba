/*
 * Configures integer property CompressContents under feature PageCompression, with limits 0 and 1
 * and a default of 1, equal to the upper limit.
 */
namespace SolriRix.PrintTicket {
    class CCompressContents : IntegerProperty {
        internal CCompressContents() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "PageCompression";
            m_optionName = "CompressContents";
            m_scoredPropertyName = "CompressContents";
        }
    }
}
