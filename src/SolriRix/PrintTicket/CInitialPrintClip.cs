/*
 * Declares the PrintClip integer setting of DocumentInitialInfo. Its constructor only assigns
 * inherited fields, with no overrides.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PrintClip
    /// </summary>
    class CInitialPrintClip : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPrintClip()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 4 with a default of 1 match PrintArea, ViewArea and ViewClip.
            m_upperLimit = 4;
            m_defaultValue = 1;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PrintClip";
            m_scoredPropertyName = "PrintClip";
        }
    }
}
