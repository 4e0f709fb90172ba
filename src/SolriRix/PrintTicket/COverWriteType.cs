namespace SolriRix.PrintTicket {
    /// <summary>
    /// Overwrite mode for the output file, range 0 to 3 with default 0. Each value looks up its
    /// conflict flags.
    /// </summary>
    class COverWriteType : IntegerProperty {
        internal COverWriteType() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 3;
            m_defaultValue = 0;
            m_featureName = "DocumentOutputInfo";
            m_optionName = "OverWriteType";
            m_scoredPropertyName = "OverWriteType";
        }
        /// <summary>
        /// Copies the conflict and bit flags for num from the overwrite table. Returns 0x80000000
        /// if the lookup throws and 0 otherwise. bIgnore is not used here.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                TORNERIAConflict.conflictOverWriteTypeTable.TryGetValue(num, out flag);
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
