/*
 * Declares the Zoom integer setting of DocumentInitialInfo. The constructor only fills inherited
 * fields and overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial Zoom
    /// </summary>
    class CInitialZoom : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialZoom()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            // A lower limit of -2 admits the two negative values -2 and -1 below the 0 default.
            m_lowerLimit = -2;
            m_upperLimit = 10000;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "Zoom";
            m_scoredPropertyName = "Zoom";
        }
    }
}
