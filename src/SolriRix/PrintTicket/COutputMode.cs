/*
 * Declares the OutputMode integer setting of DocumentOutputImage. Its constructor only sets
 * inherited fields, with no overrides.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// OutputMode
    /// </summary>
    class COutputMode : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal COutputMode()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 2 allow three values, matching ImagingPageSet.
            m_upperLimit = 2;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentOutputImage";
            m_optionName = "OutputMode";
            m_scoredPropertyName = "OutputMode";
        }
    }
}
