/*
 * Declares the ViewClip integer setting of DocumentInitialInfo. Its constructor only assigns
 * inherited fields, with no overrides.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial ViewClip
    /// </summary>
    class CInitialViewClip : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialViewClip()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 4 with a default of 1 match PrintArea, PrintClip and ViewArea.
            m_upperLimit = 4;
            m_defaultValue = 1;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "ViewClip";
            m_scoredPropertyName = "ViewClip";
        }
    }
}
