/*
 * Configures integer property WebOptimization under DocumentPostProcessing, with limits 0 and 1
 * and default 0, and supplies conflict flags looked up by value.
 */
namespace SolriRix.PrintTicket {
    class CWebOptimization : IntegerProperty {
        internal CWebOptimization() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "DocumentPostProcessing";
            m_optionName = "WebOptimization";
            m_scoredPropertyName = "WebOptimization";
        }
        /// <summary>
        /// Fills the conflict and bit flags from the web optimization table. Returns 0x80000000 on
        /// an exception and 0 otherwise.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // The outs are zeroed first so they stay assigned when the catch returns early.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The result of TryGetValue is not checked, so a num missing from the table leaves
                // flag at its default. bIgnore is not used.
                TORNERIAConflict.conflictWebOptimizationTable.TryGetValue(num, out flag);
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
