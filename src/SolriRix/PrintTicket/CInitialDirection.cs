/*
 * Declares the Direction integer setting in the DocumentInitialInfo group. The constructor assigns
 * inherited fields and adds no other behavior.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial Direction
    /// </summary>
    class CInitialDirection : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialDirection()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // The 0 to 1 limits give two values, and 0 is the starting default.
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "Direction";
            m_scoredPropertyName = "Direction";
        }
    }
}
