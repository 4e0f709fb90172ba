/*
 * Holds the names that locate the ColorProfile property under OutputIntent, with limits of -1 and
 * 17; unlike the other Def classes here, it declares no defaultValue.
 */
namespace SolriRix.PrintTicket
{
    public class DefColorProfile
    {
        public const int lowerLimit = -1;
        public const int upperLimit = 17;
        public const string featureName = "DocumentStandard";
        public const string optionName = "OutputIntent";
        public const string scoredPropertyName = "ColorProfile";
    }
}
