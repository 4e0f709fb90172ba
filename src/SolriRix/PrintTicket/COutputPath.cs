/*
 * Configures string path property OutputPath under DocumentOutputInfo with limits 0 and 259. It
 * also lets CheckString accept a leading %DESKTOP% or %MYDOCUMENT% token. A token alone passes at
 * once. If a backslash or "//" follows the token, the token is removed and "C:" is put in front,
 * so the base check sees a drive path.
 */
using System;

namespace SolriRix.PrintTicket {
    class COutputPath : StringPathProperty {
        internal COutputPath() {
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 259;
            m_defaultValue = "";
            m_featureName = "DocumentOutputInfo";
            m_optionName = "OutputPath";
            m_scoredPropertyName = "OutputPath";
        }
        /// <summary>
        /// Returns 0 when the value is a token alone. Returns 0x80000103 when a token is followed
        /// by anything other than a separator. Otherwise returns the base class result.
        /// </summary>
        internal override long CheckString(string strValue) {
            String strForCheck = "";
            bool bFlag = false;
            // strValue must not be null, because IndexOf is called on it. A token counts only at
            // index 0, so "a%DESKTOP%" goes to the plain base check.
            if (strValue.IndexOf("%DESKTOP%") == 0)
            {
                if (strValue == "%DESKTOP%")
                {
                    return 0;
                }
                else
                {
                    // Replace removes every occurrence of the token, not just the leading one, so
                    // "%DESKTOP%\x%DESKTOP%" leaves "\x".
                    strForCheck = strValue.Replace("%DESKTOP%", "");
                    bFlag = true;
                }
            }
            else if (strValue.IndexOf("%MYDOCUMENT%") == 0)
            {
                if (strValue == "%MYDOCUMENT%")
                {
                    return 0;
                }
                else
                {
                    strForCheck = strValue.Replace("%MYDOCUMENT%", "");
                    bFlag = true;
                }
            }
            else
            {
                strForCheck = strValue;
                bFlag = false;
            }

            if (bFlag)
            {
                if ((strForCheck.IndexOf("\\") == 0) || (strForCheck.IndexOf("//") == 0))
                {
                    // Example: "%DESKTOP%\out" leaves "\out", which becomes "C:\out" before the
                    // base check.
                    strForCheck = "C:" + strForCheck;
                    return base.CheckString(strForCheck);
                }
                else
                {
                    return 0x80000103L;
                }
            }
            else
            {
                return base.CheckString(strValue);
            }
        }
    }
}
