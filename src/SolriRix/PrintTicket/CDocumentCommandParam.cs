/*
 * Declares the Param string setting, which is paired with App under the DocumentCommand feature.
 * Only the constructor is defined, and it just sets inherited fields.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// DocumentCommandParam
    /// </summary>
    class CDocumentCommandParam : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CDocumentCommandParam()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The upper limit of 1024 is four times that of App and is the largest limit among the
            // string settings here.
            m_upperLimit = 1024;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentCommand";
            m_optionName = "Param";
            m_scoredPropertyName = "Param";
        }
    }
}
