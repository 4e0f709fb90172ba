/*
 * Declares the DisplayPage integer setting of DocumentInitialInfo and overrides Check to refuse
 * zero, which lies inside its -1 to 99999 limits. Every other value is handed to the base check.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial DisplayPage
    /// </summary>
    class CInitialDisplayPage : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialDisplayPage()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = -1;
            m_upperLimit = 99999;
            m_defaultValue = 1;


            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "DisplayPage";
            m_scoredPropertyName = "DisplayPage";

        }

        public override long Check(int checkValue, CheckTarget checkTarget, long conflictManageFlag, bool bIgnore, ref long conflictedFlag)
        {
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;

            // Zero returns E_POST_STATUS with 0x102 ORed in, skipping base.Check and leaving
            // conflictedFlag unchanged. The default of 1 takes the base path.
            if (checkValue == 0)
            {
                stErr = (long)UtilPublicStatus.E_POST_STATUS | 0x102L;
            }
            else
            {
                stErr = base.Check(checkValue, checkTarget, conflictManageFlag, bIgnore, ref conflictedFlag);
            }

            return stErr;
        }
    }
}
