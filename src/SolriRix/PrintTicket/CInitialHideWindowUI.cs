/*
 * Declares the HideWindowUI integer setting of DocumentInitialInfo. Its constructor only assigns
 * inherited fields, and the class overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial HideWindowUI
    /// </summary>
    class CInitialHideWindowUI : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialHideWindowUI()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 and 1 make this a two-value setting defaulting to 0.
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "HideWindowUI";
            m_scoredPropertyName = "HideWindowUI";
        }
    }
}
