/*
 * Declares the Enforce integer setting of DocumentInitialInfo. It overrides GetCheckConflictFlag
 * so that the conflict flags come from a two-way choice in
 * TORNERIAConflict.conflictInitialEnforceTable.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial Enforce
    /// </summary>
    class CInitialEnforce : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialEnforce()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 65535 cover a 16-bit unsigned range, yet the conflict lookup below
            // only tells zero from nonzero.
            m_upperLimit = 65535;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "Enforce";
            m_scoredPropertyName = "Enforce";
        }

        /// <summary>
        /// Maps 0 to table key 0 and any other value, such as 5 or 65535, to key 1. bIgnore is not
        /// read.
        /// </summary>
        internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
        {
            // Both outputs are zeroed up front because C# requires out parameters to be assigned
            // before the catch can return.
            checkFlag = 0;
            bitFlag = 0;

            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flagOfBitAndConflict;

                if (num == 0)
                {
                    TORNERIAConflict.conflictInitialEnforceTable.TryGetValue(0, out flagOfBitAndConflict);
                    checkFlag = flagOfBitAndConflict.ConflictFlag;
                    bitFlag = flagOfBitAndConflict.BitFlag;

                }
                else
                {
                    TORNERIAConflict.conflictInitialEnforceTable.TryGetValue(1, out flagOfBitAndConflict);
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
