/*
 * Limits WebOptimization under DocumentPostProcessing to 0 and 1 with a default of 0, sharing that
 * feature with Preview and InvokeAppPath.
 */
namespace SolriRix.PrintTicket
{
    public class DefWebOptimization
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = "DocumentPostProcessing";
        public const string optionName = "WebOptimization";
        public const string scoredPropertyName = "WebOptimization";
    }
}
