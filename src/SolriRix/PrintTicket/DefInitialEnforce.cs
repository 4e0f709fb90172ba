/*
 * Bounds Enforce in DocumentInitialInfo between 0 and 65535 and sets its default to the lower
 * limit, 0, with matching option and property names.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialEnforce
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 65535;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "Enforce";
        public const string scoredPropertyName = "Enforce";
    }
}
