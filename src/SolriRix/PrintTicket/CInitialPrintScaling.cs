/*
 * Declares the PrintScaling integer setting of DocumentInitialInfo. Its constructor only sets
 * inherited fields, and nothing is overridden.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PrintScaling
    /// </summary>
    class CInitialPrintScaling : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPrintScaling()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 1;
            // Within the 0 to 1 limits, this two-value setting defaults to 1 rather than the usual
            // 0.
            m_defaultValue = 1;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PrintScaling";
            m_scoredPropertyName = "PrintScaling";
        }
    }
}
