/*
 * Declares the ImagingRange setting under DocumentOutputImage, built on StringPageProperty rather
 * than StringProperty. The constructor only sets inherited fields.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// ImagingRange
    /// </summary>
    class CImagingRange : StringPageProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CImagingRange()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // It shares StringPageProperty and the 0 to 256 limits with the PrintPageRange
            // setting.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentOutputImage";
            m_optionName = "ImagingRange";
            m_scoredPropertyName = "ImagingRange";
        }
    }
}
