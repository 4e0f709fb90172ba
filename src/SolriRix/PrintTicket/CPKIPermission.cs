namespace SolriRix.PrintTicket {
    /// <summary>
    /// Permission bits for certificate security. It has the same range and default as the password
    /// permission but uses the PKI table.
    /// </summary>
    class CPKIPermission : IntegerProperty {
        internal CPKIPermission() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -3904;
            m_upperLimit = -300;
            m_defaultValue = -1268;
            m_featureName = "DocumentSecurity";
            m_optionName = "PKI";
            m_scoredPropertyName = "Permission";
        }
        /// <summary>
        /// The table key depends only on bit 512 of num: key 0 if set, key 1 if clear. A thrown
        /// exception returns 0x80000000.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                if ((num & 512) > 0)
                {
                    TORNERIAConflict.conflictPKIPermissionTable.TryGetValue(0, out flag);
                }
                else
                {
                    TORNERIAConflict.conflictPKIPermissionTable.TryGetValue(1, out flag);
                }
                checkFlag = flag.ConflictFlag;
                bitFlag = flag.BitFlag;

                // When bIgnore is set, the PDF 2.0 bit is masked out of checkFlag, so that one conflict is
                // suppressed while the others remain.
                if (bIgnore)
                {
                    checkFlag = (checkFlag & (~TORNERIAConflict.BIT_FLAG_PDFVERSION_20));
                }
            }
            catch
            {
                return 0x80000000L;
            }
            return 0;
        }

    }
}
