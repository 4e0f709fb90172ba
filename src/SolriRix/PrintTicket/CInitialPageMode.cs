/*
 * Declares the PageMode integer setting of DocumentInitialInfo. Its constructor only assigns
 * inherited fields and adds no behavior.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PageMode
    /// </summary>
    class CInitialPageMode : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPageMode()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 5 allow six values, and the default is 0.
            m_upperLimit = 5;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PageMode";
            m_scoredPropertyName = "PageMode";
        }

    }
}
