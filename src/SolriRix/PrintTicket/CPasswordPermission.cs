/*
 * Configures integer property Permission under DocumentSecurity and option Password, with negative
 * limits -3904 to -300 and default -1268, and maps values to conflict flags.
 */
namespace SolriRix.PrintTicket {
    class CPasswordPermission : IntegerProperty {
        internal CPasswordPermission() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -3904;
            m_upperLimit = -300;
            m_defaultValue = -1268;
            m_featureName = "DocumentSecurity";
            m_optionName = "Password";
            m_scoredPropertyName = "Permission";
        }
        /// <summary>
        /// Only bit 512 of num picks the table entry: if it is set the key is 0, and if it is clear
        /// the key is 1. bIgnore then masks checkFlag.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag) {
            checkFlag = 0;
            bitFlag = 0;
            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flag;
                // The values are negative, so bit 512 follows two's complement. The default -1268
                // has the bit set and reads key 0, while -3904 has it clear and reads key 1.
                if ((num & 512) > 0)
                {
                    TORNERIAConflict.conflictPasswordPermissionTable.TryGetValue(0, out flag);
                }
                else
                {
                    TORNERIAConflict.conflictPasswordPermissionTable.TryGetValue(1, out flag);
                }
                checkFlag = flag.ConflictFlag;
                bitFlag = flag.BitFlag;

                // With bIgnore set, the PDF 2.0 bit is cleared from the conflict flag so that conflict is
                // not reported. Bit flags are kept.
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
