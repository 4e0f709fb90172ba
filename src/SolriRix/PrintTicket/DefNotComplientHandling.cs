/*
 * Places NotComplientHandling under DocumentStandard with limits of 0 and 1 and sets its default
 * to 1, the upper limit rather than the lower.
 */
namespace SolriRix.PrintTicket
{
    public class DefNotComplientHandling
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 1;
        public const string featureName = "DocumentStandard";
        public const string optionName = "NotComplientHandling";
        public const string scoredPropertyName = "NotComplientHandling";
    }
}
