/*
 * Declares the Duplex integer setting of DocumentInitialInfo. The constructor only sets inherited
 * fields, with no overrides.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial Duplex
    /// </summary>
    class CInitialDuplex : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialDuplex()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Limits of 0 to 3 allow four values, and 0 is the default.
            m_upperLimit = 3;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "Duplex";
            m_scoredPropertyName = "Duplex";
        }
    }
}
