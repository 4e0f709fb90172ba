/*
 * Defines the EventLog property of DocumentDriverBehavior with limits of 0 and 1 and a default at
 * the lower limit, 0.
 */
namespace SolriRix.PrintTicket
{
    public class DefEventLog
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = "DocumentDriverBehavior";
        public const string optionName = "EventLog";
        public const string scoredPropertyName = "EventLog";
    }
}
