/*
 * Places SilentMode beside EventLog under DocumentDriverBehavior, with the same limits of 0 and 1
 * and the same default of 0.
 */
namespace SolriRix.PrintTicket
{
    public class DefSilentMode
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = "DocumentDriverBehavior";
        public const string optionName = "SilentMode";
        public const string scoredPropertyName = "SilentMode";
    }
}
