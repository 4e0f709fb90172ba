/*
 * Gives JobInputBin a string default of AutoSelect and limits of 0 and 128, and declares no option
 * or property name.
 */
namespace SolriRix.PrintTicket
{
    public class DefJobInputBin
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 128;
        public const string defaultValue = "AutoSelect";
        public const string featureName = "JobInputBin";
    }
}
