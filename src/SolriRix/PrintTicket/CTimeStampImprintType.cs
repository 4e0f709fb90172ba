/*
 * Configures integer property ImprintType under DocumentTimeStamp with limits 1 to 3 and default
 * 3, and looks up its conflict flags by value.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampImprintType : IntegerProperty {
        internal CTimeStampImprintType() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 1;
            m_upperLimit = 3;
            m_defaultValue = 3;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "ImprintType";
            m_scoredPropertyName = "ImprintType";
        }
        /// <summary>
        /// The lookup uses conflictTimeStampVisibleSignTable, not a table named after imprint type.
        /// Returns 0x80000000 on an exception.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Both outs are set to 0 first so the catch path leaves them assigned.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The bool from TryGetValue is dropped, so an unlisted num leaves flag at its
                // default. bIgnore is not read.
                TORNERIAConflict.conflictTimeStampVisibleSignTable.TryGetValue(num, out flag);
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
        /// The default 3 is TimeStamp; the value 1 lies within the limits but has no member.
        /// </summary>
        internal enum Type
        {
            DigitalSig = 2,
            TimeStamp = 3
        }
    }
}
