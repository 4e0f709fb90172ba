/*
 * Configures integer property StandardType under DocumentStandard with limits 0 to 5 and default
 * 0, and supplies conflict flags looked up by value.
 */
namespace SolriRix.PrintTicket {
    class CStandardType : IntegerProperty {
        internal CStandardType() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 5;
            m_defaultValue = 0;
            m_featureName = "DocumentStandard";
            m_optionName = "StandardType";
            m_scoredPropertyName = "StandardType";
        }
        /// <summary>
        /// Reads the conflict flags for num from the standard type table. Any exception returns
        /// 0x80000000.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // The outs are zeroed first so the catch path returns them assigned.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // A num with no entry goes unnoticed, because the result of TryGetValue is
                // dropped; flag keeps its default. Success returns 0.
                TORNERIAConflict.conflictStandardTypeTable.TryGetValue(num, out flag);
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
