/*
 * Limits PrintScaling in DocumentInitialInfo to 0 and 1 but, unlike the hide and window settings,
 * sets its default to the upper limit, 1.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialPrintScaling
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 1;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "PrintScaling";
        public const string scoredPropertyName = "PrintScaling";
    }
}
