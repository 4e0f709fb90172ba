/*
 * Bounds the Duplex setting of DocumentInitialInfo between 0 and 3, with a default at the lower
 * limit, 0.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialDuplex
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 3;
        public const int defaultValue = 0;
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "Duplex";
        public const string scoredPropertyName = "Duplex";
    }
}
