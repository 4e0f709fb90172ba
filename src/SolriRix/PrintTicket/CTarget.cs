/*
 * Declares the Target integer setting under DocumentInfo. It overrides GetCheckConflictFlag to
 * choose between two entries of conflictTargetTable by the value's low six bits, optionally
 * waiving the PDF 2.0 bit.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Target
    /// </summary>
    class CTarget : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CTarget()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            // The limits span the full int range, so no int value lies outside them.
            m_lowerLimit = int.MinValue;
            m_upperLimit = int.MaxValue;
            m_defaultValue = 16711680;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInfo";
            m_optionName = "Target";
            m_scoredPropertyName = "Target";
        }

        /// <summary>
        /// Key 1 is used when any bit of 0x3F is set, and key 0 otherwise. For example, 1 or 0x21
        /// picks key 1, while the default 16711680 has none of those bits set and picks key 0.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
        {
            // Both outputs are zeroed first so the catch can return with them assigned.
            checkFlag = 0;
            bitFlag = 0;

            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flagOfBitAndConflict;

                if ((num & 0x3F) > 0)
                {
                    TORNERIAConflict.conflictTargetTable.TryGetValue(1, out flagOfBitAndConflict);
                    checkFlag = flagOfBitAndConflict.ConflictFlag;
                    bitFlag = flagOfBitAndConflict.BitFlag;
                    // When not-recommended conflicts are ignored, the PDF 2.0 bit is cleared from the
                    // check flag, so only that bit is waived.
                    if (bIgnore){
                        checkFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_20;
                    }

                }
                else
                {
                    // bIgnore has no effect on this branch.
                    TORNERIAConflict.conflictTargetTable.TryGetValue(0, out flagOfBitAndConflict);
                    checkFlag = flagOfBitAndConflict.ConflictFlag;
                    bitFlag = flagOfBitAndConflict.BitFlag;
                }
            }
            catch{
                return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }
   }
}
