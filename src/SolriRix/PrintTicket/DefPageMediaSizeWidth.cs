/*
 * Bounds MediaSizeWidth of PageMediaSize with the same limits as the height class, but sets its
 * default to 210000 instead of 297000.
 */
namespace SolriRix.PrintTicket
{
    public class DefPageMediaSizeWidth
    {
        public const int lowerLimit = 1100;
        public const int upperLimit = 3276700;
        public const int defaultValue = 210000;
        public const string featureName = "PageMediaSize";
        public const string scoredPropertyName = "MediaSizeWidth";
    }
}
