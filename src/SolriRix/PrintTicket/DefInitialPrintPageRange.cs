/*
 * Names PrintPageRange under DocumentInitialInfo and pairs its string default with integer limits
 * of 0 and 256, as the DocumentCommand App class does.
 */
namespace SolriRix.PrintTicket
{
    public class DefInitialPrintPageRange
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 256;
        public const string defaultValue = "";
        public const string featureName = "DocumentInitialInfo";
        public const string optionName = "PrintPageRange";
        public const string scoredPropertyName = "PrintPageRange";
    }
}
