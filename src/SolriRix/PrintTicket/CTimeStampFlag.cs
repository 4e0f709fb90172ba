/*
 * Configures integer property TimeStampFlag under DocumentTimeStamp, with limits 0 and 1 and
 * default 0, and reads its conflict flags from a table.
 */
namespace SolriRix.PrintTicket {
    class CTimeStampFlag : IntegerProperty {
        internal CTimeStampFlag() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            m_defaultValue = 0;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "TimeStampFlag";
            m_scoredPropertyName = "TimeStampFlag";
        }
        /// <summary>
        /// Fills checkFlag and bitFlag from the timestamp flag table. Returns 0x80000000 if the
        /// lookup throws.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            // Zeroing the outs first keeps them assigned if the catch returns.
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The bool from TryGetValue is ignored, so a num outside the table leaves flag at
                // its default. bIgnore is not used.
                TORNERIAConflict.conflictTimeStampFlagTable.TryGetValue(num, out flag);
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
        /// The members match the limits 0 and 1, and the default 0 is Disable.
        /// </summary>
        internal enum Type
        {
            Disable = 0,
            Enable = 1
        }
    }
}
