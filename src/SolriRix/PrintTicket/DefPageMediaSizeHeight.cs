/*
 * Bounds MediaSizeHeight of PageMediaSize between 1100 and 3276700 with a default of 297000; the
 * class declares no option name.
 */
namespace SolriRix.PrintTicket
{
    public class DefPageMediaSizeHeight
    {
        public const int lowerLimit = 1100;
        public const int upperLimit = 3276700;
        public const int defaultValue = 297000;
        public const string featureName = "PageMediaSize";
        public const string scoredPropertyName = "MediaSizeHeight";
    }
}
