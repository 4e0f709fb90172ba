/*
 * Configures integer property ShowSaveDialog under DocumentOutputInfo, with limits 0 and 1 and
 * default 1, and supplies conflict flags from a table by value.
 */
namespace SolriRix.PrintTicket {
    class CShowSaveDialog : IntegerProperty {
        internal CShowSaveDialog() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 1;
            m_featureName = "DocumentOutputInfo";
            m_optionName = "ShowSaveDialog";
            m_scoredPropertyName = "ShowSaveDialog";
        }

        /// <summary>
        /// Reads the conflict flags for num from the save-dialog table. Any exception during the
        /// lookup yields 0x80000000, and success yields 0.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Both outs start at 0, so the early return in the catch still leaves them assigned.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The bool from the lookup is ignored, so an unlisted num leaves flag at its
                // default. bIgnore is unused here.
                TORNERIAConflict.conflictShowSaveDialogTable.TryGetValue(num, out flag);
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
