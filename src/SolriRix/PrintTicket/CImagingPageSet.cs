/*
 * Declares the ImagingPageSet integer setting under DocumentOutputImage. The constructor sets
 * inherited fields, and nothing else is overridden.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// ImagingPageSet
    /// </summary>
    class CImagingPageSet : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CImagingPageSet()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 2 allow three values, with 0 as the default, as for OutputMode.
            m_upperLimit = 2;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentOutputImage";
            m_optionName = "ImagingPageSet";
            m_scoredPropertyName = "ImagingPageSet";
        }
    }
}
