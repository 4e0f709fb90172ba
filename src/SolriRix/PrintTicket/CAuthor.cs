/*
 * Declares the Author setting as a StringProperty. Its constructor only fills inherited fields,
 * and the class adds no behavior of its own.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Author
    /// </summary>
    class CAuthor : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CAuthor()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The 256 limit is shared by Keywords, Subject and Title in this group of document
            // strings.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInfo";
            m_optionName = "Author";
            m_scoredPropertyName = "Author";
        }
    }
}
