/*
 * Declares the EmbedTransparencyText integer setting under the DocumentOutputImage feature. The
 * constructor only fills inherited fields and adds no checks.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// EmbedTransparencyText
    /// </summary>
    class CEmbedTransparencyText : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CEmbedTransparencyText()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Lower and upper limits of 0 and 1 leave two values, with 0 as the default.
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentOutputImage";
            m_optionName = "EmbedTransparencyText";
            m_scoredPropertyName = "EmbedTransparencyText";
        }
    }
}
