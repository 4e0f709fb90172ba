/*
 * Declares the Keywords string setting of DocumentInfo. Its constructor only sets inherited
 * fields, and the class adds no behavior.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Keywords
    /// </summary>
    class CKeywords : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CKeywords()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The 256 limit is the same as for Author, Subject and Title.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInfo";
            m_optionName = "Keywords";
            m_scoredPropertyName = "Keywords";
        }
    }
}
