/*
 * Declares the SilentMode integer setting of DocumentDriverBehavior. It overrides
 * GetCheckConflictFlag to fetch its conflict and bit flags from conflictSilentModeTable, keyed by
 * the value itself.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// SilentMode
    /// </summary>
    class CSilentMode : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CSilentMode()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit =0;
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentDriverBehavior";
            m_optionName = "SilentMode";
            m_scoredPropertyName = "SilentMode";

        }

        /// <summary>
        /// Unlike Enforce and Target, the value is used directly as the table key, so 0 and 1 each
        /// select their own entry. bIgnore is not read.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
        {
            // Zeroing first satisfies the out-parameter rule for the early return in the catch.
            checkFlag = 0;
            bitFlag = 0;

            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flagOfBitAndConflict;

                TORNERIAConflict.conflictSilentModeTable.TryGetValue((int)num, out flagOfBitAndConflict);

                checkFlag = flagOfBitAndConflict.ConflictFlag;
                bitFlag = flagOfBitAndConflict.BitFlag;
            }
            catch{
                return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }


    }
}
