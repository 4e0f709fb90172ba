/*
 * Names ReservedString under the DocumentReserved feature and pairs its string default with
 * integer limits of 0 and 128.
 */
namespace SolriRix.PrintTicket
{
    public class DefReservedString
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 128;
        public const string defaultValue = "";
        public const string featureName = "DocumentReserved";
        public const string optionName = "ReservedString";
        public const string scoredPropertyName = "ReservedString";
    }
}
