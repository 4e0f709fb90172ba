/*
 * Declares the Subject string setting of DocumentInfo. Its constructor only fills inherited
 * fields, and nothing is overridden.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Subject
    /// </summary>
    class CSubject : StringProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CSubject()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The 256 limit is shared with Author, Keywords and Title.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInfo";
            m_optionName = "Subject";
            m_scoredPropertyName = "Subject";
        }
    }
}
