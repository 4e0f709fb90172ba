/*
 * Declares the NonFullScreenPageMode integer setting of DocumentInitialInfo. The constructor only
 * sets inherited fields, and no behavior is added.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial NonFullScreenPageMode
    /// </summary>
    class CInitialNonFullScreenPageMode : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialNonFullScreenPageMode()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 3 allow four values, the same span as Duplex, with 0 as the default.
            m_upperLimit = 3;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "NonFullScreenPageMode";
            m_scoredPropertyName = "NonFullScreenPageMode";
        }
    }
}
