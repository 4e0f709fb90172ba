/*
 * Declares the EventLog integer setting under the DocumentDriverBehavior feature by assigning
 * inherited fields. No members are overridden.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// EventLog
    /// </summary>
    class CEventLog : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CEventLog()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // A 0 to 1 range makes this a two-value switch that defaults to 0.
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentDriverBehavior";
            m_optionName = "EventLog";
            m_scoredPropertyName = "EventLog";
        }
    }
}
