/*
 * Bounds Zoom in DocumentInitialInfo from a negative lower limit of -2 up to 10000, with the
 * default of 0 lying between them.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialZoom
    {
        public const int lowerLimit = -2;
        public const int upperLimit = 10000;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "Zoom";
        public const string scoredPropertyName = "Zoom";
    }
}
