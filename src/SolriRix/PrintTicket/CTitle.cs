/*
 * Declares the Title string setting of DocumentInfo. It overrides GetCheckConflictFlag to pick
 * conflictTitleTable entries by whether the title is empty.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Title
    /// </summary>
    class CTitle : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CTitle()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInfo";
            m_optionName = "Title";
            m_scoredPropertyName = "Title";
        }

        /// <summary>
        /// The mapping runs the other way from Enforce: an empty title selects key 1 and any
        /// non-empty title selects key 0. bIgnore is not read.
        /// </summary>
        internal override long GetCheckConflictFlag(string str, bool bIgnore, out long checkFlag, out long bitFlag)
        {
            // Both outputs are zeroed first because out parameters must be assigned before the
            // catch returns.
            checkFlag = 0;
            bitFlag = 0;

            try
            {
                TORNERIAConflict.FlagOfBitAndConflict flagOfBitAndConflict;

                // A null str is not equal to the empty string, so it takes the key 0 branch like a
                // non-empty title.
                if (str == "")
                {
                    TORNERIAConflict.conflictTitleTable.TryGetValue(1, out flagOfBitAndConflict);
                    checkFlag = flagOfBitAndConflict.ConflictFlag;
                    bitFlag = flagOfBitAndConflict.BitFlag;
                }
                else
                {
                    TORNERIAConflict.conflictTitleTable.TryGetValue(0, out flagOfBitAndConflict);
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
