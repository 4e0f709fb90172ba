/*
 * Gives ViewClip under DocumentInitialInfo the same limits of 0 and 4 and the same default of 1 as
 * ViewArea, with its own names.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialViewClip
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 4;
        public const int defaultValue = 1;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "ViewClip";
        public const string scoredPropertyName = "ViewClip";
    }
}
