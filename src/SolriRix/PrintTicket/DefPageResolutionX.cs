/*
 * Bounds ResolutionX of PageResolution between 72 and 2400 and sets its default to 600; no option
 * name is declared.
 */
namespace SolriRix.PrintTicket
{
    public class DefPageResolutionX
    {
        public const int lowerLimit = 72;
        public const int upperLimit = 2400;
        public const int defaultValue = 600;
        public const string featureName = "PageResolution";
        public const string scoredPropertyName = "ResolutionX";
    }
}
