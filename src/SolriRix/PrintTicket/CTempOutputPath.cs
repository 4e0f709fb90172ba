/*
 * Declares the TempOutputPath setting on StringPathProperty. It overrides CheckString so that the
 * literal token used as the default passes without the base path check.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// TempOutputPath
    /// </summary>
    class CTempOutputPath : StringPathProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CTempOutputPath()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 259;
            // [拡張属性]
            // ______________
            m_featureName = "DocumentOutputInfo";
            m_optionName = "TempOutputPath";
            m_scoredPropertyName = "TempOutputPath";


            m_defaultValue = "%SPDAPPDATA%";
        }

        internal override long CheckString(string strValue)
        {
            long stErr;
            // The comparison is exact and case-sensitive, so only this spelling bypasses
            // base.CheckString. Anything else, including a lower-case form, is checked by the base
            // class.
            if ("%SPDAPPDATA%" == strValue)
            {
                stErr = (long)UtilPublicStatus.S_POST_SUCCESS;
            }
            else
            {
                stErr = base.CheckString(strValue);
            }
            return stErr;
        }
    }
}
