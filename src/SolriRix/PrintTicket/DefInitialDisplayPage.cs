/*
 * Bounds DisplayPage in DocumentInitialInfo from -1 to 99999; its default of 1 lies inside that
 * range, above the negative lower limit.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialDisplayPage
    {
        public const int lowerLimit = -1;
        public const int upperLimit = 99999;
        public const int defaultValue = 1;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "DisplayPage";
        public const string scoredPropertyName = "DisplayPage";
    }
}
