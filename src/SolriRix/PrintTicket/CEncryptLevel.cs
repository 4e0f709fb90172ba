namespace SolriRix.PrintTicket {
    /// <summary>
    /// Encryption level, range 0 to 2 with default 2. Each level looks up its conflict flags.
    /// </summary>
    class CEncryptLevel : IntegerProperty {
        internal CEncryptLevel() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 2;
            m_defaultValue = 2;
            m_featureName = "DocumentSecurity";
            m_optionName = "EncryptLevel";
            m_scoredPropertyName = "EncryptLevel";
        }
        /// <summary>
        /// Copies the conflict flags for num from the encryption level table. Returns 0x80000000 if
        /// the lookup throws and 0 on success.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                TORNERIAConflict.conflictEncryptLevelTable.TryGetValue(num, out flag);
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
