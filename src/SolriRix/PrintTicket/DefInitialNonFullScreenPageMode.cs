/*
 * Bounds NonFullScreenPageMode in DocumentInitialInfo between 0 and 3 with a default of 0, the
 * same limits and default as the Duplex setting.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialNonFullScreenPageMode
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 3;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "NonFullScreenPageMode";
        public const string scoredPropertyName = "NonFullScreenPageMode";
    }
}
