/*
 * Declares the LanguagePath string setting of DocumentDriverBehavior. Its constructor only assigns
 * inherited fields and overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// LanguagePath
    /// </summary>
    class CLanguagePath : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CLanguagePath()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The upper limit of 259 is shared with TempOutputPath, the other path-like string
            // here.
            m_upperLimit = 259;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentDriverBehavior";
            m_optionName = "LanguagePath";
            m_scoredPropertyName = "LanguagePath";
        }
    }
}
