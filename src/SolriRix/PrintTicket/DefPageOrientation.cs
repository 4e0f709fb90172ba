/*
 * Supplies the Portrait and Landscape option strings for PageOrientation, alongside integer limits
 * of 0 and 1 and a default of 0.
 */
namespace SolriRix.PrintTicket
{
    public class DefPageOrientation
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = "PageOrientation";
        public const string Portrait = "Portrait";
        public const string Landscape = "Landscape";
    }
}
