/*
 * Configures integer property Preview under DocumentPostProcessing, with limits 0 and 1 and
 * default 1, and reads its conflict flags from a table.
 */
namespace SolriRix.PrintTicket {
    class CPreview : IntegerProperty {
        internal CPreview() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "DocumentPostProcessing";
            m_optionName = "Preview";
            m_scoredPropertyName = "Preview";
        }
        /// <summary>
        /// Fills checkFlag and bitFlag from the preview conflict table. Returns 0x80000000 if the
        /// lookup throws and 0 otherwise.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Zeroing both outs first keeps them assigned when the catch returns early.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // Neither the TryGetValue result nor the range of num is checked, so an absent key
                // leaves flag at its default. bIgnore is not read.
                TORNERIAConflict.conflictPreviewTable.TryGetValue(num, out flag);
                checkFlag = flag.ConflictFlag;
                bitFlag = flag.BitFlag;
            }
            catch
            {
                return 0x80000000L;
            }
            return 0;
        }
    }
}
