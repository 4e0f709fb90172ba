/*
 * Configures integer property PDFObjectCompressionType under PageCompression with limits 0 to 2
 * and default 2, and looks up its conflict flags by value.
 */
namespace SolriRix.PrintTicket {
    class CPDFObjectCompressionType : IntegerProperty {
        internal CPDFObjectCompressionType() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 2;
            m_defaultValue = 2;
            m_featureName = "PageCompression";
            m_optionName = "PDFObjectCompressionType";
            m_scoredPropertyName = "PDFObjectCompressionType";
        }
        /// <summary>
        /// Copies the conflict and bit flags for num from the object compression table. Returns
        /// 0x80000000 if the lookup throws and 0 otherwise.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Both outs are zeroed first so they are assigned on the catch path too, as C#
            // requires for out parameters.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The bool from TryGetValue is ignored, so a num with no entry leaves flag at its
                // type's default. bIgnore is not read.
                TORNERIAConflict.conflictPDFObjectCompressionTypeTable.TryGetValue(num, out flag);
                checkFlag = flag.ConflictFlag;
                bitFlag = flag.BitFlag;
            }
            catch
            {
                return 0x80000000L;
            }
            return 0;
        }
        /// <summary>
        /// The default and upper limit 2 equal ByAllObjectType; the allowed value 0 has no member
        /// here.
        /// </summary>
        internal enum Value
        {
            BySelectedObjectType = 1,
            ByAllObjectType = 2
        }
    }
}
