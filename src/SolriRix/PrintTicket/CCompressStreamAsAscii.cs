/*
 * Configures integer property CompressStreamAsAscii under feature PageCompression with limits 0
 * and 1; unlike CompressContents in the same feature, its default is 0.
 */
namespace SolriRix.PrintTicket {
    class CCompressStreamAsAscii : IntegerProperty {
        internal CCompressStreamAsAscii() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "PageCompression";
            m_optionName = "CompressStreamAsAscii";
            m_scoredPropertyName = "CompressStreamAsAscii";
        }
    }
}
