/*
 * Gives PageMediaSize a string default of ISOA4 and limits of 0 and 256, without option or
 * property names.
 */
namespace SolriRix.PrintTicket
{
    public class DefPageMediaSizeName
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 256;
        public const string defaultValue = "ISOA4";
        public const string featureName = "PageMediaSize";
    }
}
