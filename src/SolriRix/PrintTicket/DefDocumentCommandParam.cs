/*
 * Names the Param property of DocumentCommand, which shares its feature name with the App class
 * but has an upper limit of 1024 instead of 256.
 */
namespace SolriRix.PrintTicket
{
    public class DefDocumentCommandParam
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1024;
        public const string defaultValue = "";
        public const string featureName = "DocumentCommand";
        public const string optionName = "Param";
        public const string scoredPropertyName = "Param";
    }
}
