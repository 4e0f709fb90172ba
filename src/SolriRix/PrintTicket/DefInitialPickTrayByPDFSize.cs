/*
 * Declares PickTrayByPDFSize under DocumentInitialInfo with limits of 0 and 1 and a default of 0;
 * its option and property names are identical.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialPickTrayByPDFSize
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "PickTrayByPDFSize";
        public const string scoredPropertyName = "PickTrayByPDFSize";
    }
}
