/*
 * Bounds PageLayout in DocumentInitialInfo between 0 and 6 with a default of 0, using the same
 * string for the option and scored property names.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialPageLayout
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 6;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "PageLayout";
        public const string scoredPropertyName = "PageLayout";
    }
}
