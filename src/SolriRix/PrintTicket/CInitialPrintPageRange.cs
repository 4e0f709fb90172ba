/*
 * Declares the PrintPageRange setting of DocumentInitialInfo on StringPageProperty. The
 * constructor only fills inherited fields and adds no checks of its own.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PrintPageRange
    /// </summary>
    class CInitialPrintPageRange : StringPageProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPrintPageRange()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = "";
            m_afterValue = "";
            m_isNoElement = false;
            m_lowerLimit = 0;
            // It shares StringPageProperty and the 0 to 256 limits with ImagingRange.
            m_upperLimit = 256;
            m_defaultValue = "";

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PrintPageRange";
            m_scoredPropertyName = "PrintPageRange";
        }
    }
}
