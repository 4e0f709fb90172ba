/*
 * Declares the PickTrayByPDFSize integer setting of DocumentInitialInfo. The constructor only
 * fills inherited fields, and the class overrides nothing.
 */
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Initial PickTrayByPDFSize
    /// </summary>
    class CInitialPickTrayByPDFSize : IntegerProperty
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CInitialPickTrayByPDFSize()
            : base()
        {
            // [共通]
            // ______________
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            // Lower and upper limits of 0 and 1 leave a two-value setting that starts at 0.
            m_upperLimit = 1;
            m_defaultValue = 0;

            // [拡張属性]
            // ______________
            m_featureName = "DocumentInitialInfo";
            m_optionName = "PickTrayByPDFSize";
            m_scoredPropertyName = "PickTrayByPDFSize";
        }
    }
}
