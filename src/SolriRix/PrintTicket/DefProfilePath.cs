/*
 * Names ProfilePath under the same DocumentStandard OutputIntent option as ColorProfile, with
 * integer limits of 0 and 256 and a string default.
 */
namespace SolriRix.PrintTicket
{
    public class DefProfilePath
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 256;
        public const string defaultValue = "";
        public const string featureName = "DocumentStandard";
        public const string optionName = "OutputIntent";
        public const string scoredPropertyName = "ProfilePath";
    }
}
