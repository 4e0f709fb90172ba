/*
 * Configures integer property SecurityType under DocumentSecurity, with limits 0 to 2 and default
 * 0, and reads its conflict flags from a table.
 */
namespace SolriRix.PrintTicket {
    class CSecurityType : IntegerProperty {
        internal CSecurityType() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 2;
            m_defaultValue = 0;
            m_featureName = "DocumentSecurity";
            m_optionName = "SecurityType";
            m_scoredPropertyName = "SecurityType";
        }
        /// <summary>
        /// Reads the conflict flags for num from the security type table. Returns 0x80000000 if the
        /// lookup throws.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Both outs start at 0, so a caught exception still hands back zeroed flags.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The bool from TryGetValue is discarded, so a missing num leaves flag at its
                // type's default. bIgnore plays no part.
                TORNERIAConflict.conflictSecurityTypeTable.TryGetValue(num, out flag);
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
