/*
 * Limits NumCopies in DocumentInitialInfo to between 0 and 5 but sets its default to 1, so the
 * default is not the lower limit.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialNumCopies
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 5;
        public const int defaultValue = 1;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "NumCopies";
        public const string scoredPropertyName = "NumCopies";
    }
}
