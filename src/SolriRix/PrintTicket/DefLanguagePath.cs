/*
 * Names LanguagePath under DocumentDriverBehavior, with the same limits of 0 and 259 as
 * InvokeAppPath and a string default.
 */
namespace SolriRix.PrintTicket
{
    public class DefLanguagePath
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 259;
        public const string defaultValue = "";
        public const string featureName = "DocumentDriverBehavior";
        public const string optionName = "LanguagePath";
        public const string scoredPropertyName = "LanguagePath";
    }
}
