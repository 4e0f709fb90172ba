/*
 * Declares the App string setting under the DocumentCommand feature. Its constructor only assigns
 * inherited fields and overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// DocumentCommandApp
    /// </summary>
    class CDocumentCommandApp : StringProperty
    {
        /// <summary>
        /// コンストラクタ Document
        /// </summary>
        internal CDocumentCommandApp()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // These are the same 0 to 256 limits as the other document strings, while the sibling
            // Param setting allows up to 1024.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentCommand";
            m_optionName = "App";
            m_scoredPropertyName = "App";
        }
    }
}
