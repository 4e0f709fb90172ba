/*
 * Declares the NumCopies integer setting of DocumentInitialInfo. Its constructor only assigns
 * inherited fields and overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial NumCopies
    /// </summary>
    class CInitialNumCopies : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialNumCopies()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 5;
            // The default of 1 sits inside the 0 to 5 limits, unlike most siblings here, which
            // default to 0.
            m_defaultValue = 1;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "NumCopies";
            m_scoredPropertyName = "NumCopies";
        }
    }
}
