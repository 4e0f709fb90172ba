/*
 * Limits Preview under DocumentPostProcessing to 0 and 1 and sets its default to 1, unlike
 * WebOptimization in the same feature.
 */
namespace SolriRix.PrintTicket
{
    public class DefPreview
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 1;
        public const string featureName = "DocumentPostProcessing";
        public const string optionName = "Preview";
        public const string scoredPropertyName = "Preview";
    }
}
