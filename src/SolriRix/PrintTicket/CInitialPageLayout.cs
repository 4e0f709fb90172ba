/*
 * Declares the PageLayout integer setting of DocumentInitialInfo. The constructor only sets
 * inherited fields, with no overrides.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PageLayout
    /// </summary>
    class CInitialPageLayout : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPageLayout()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 6 allow seven values, the widest small range in this group, and 0 is
            // the default.
            m_upperLimit = 6;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PageLayout";
            m_scoredPropertyName = "PageLayout";
        }
    }
}
