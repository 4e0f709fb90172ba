/*
 * Bounds StandardType under DocumentStandard between 0 and 5 with a default of 0, sharing the
 * feature name with ColorProfile and ProfilePath.
 */
namespace SolriRix.PrintTicket
{
    public class DefStandardType
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 5;
        public const int defaultValue = 0;
        public const string featureName = "DocumentStandard";
        public const string optionName = "StandardType";
        public const string scoredPropertyName = "StandardType";
    }
}
