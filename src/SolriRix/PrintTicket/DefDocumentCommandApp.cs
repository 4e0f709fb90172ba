/*
 * Names the App property of the DocumentCommand feature and pairs its string default with integer
 * limits of 0 and 256.
 */
namespace SolriRix.PrintTicket
{
    public class DefDocumentCommandApp
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 256;
        public const string defaultValue = "";
        public const string featureName = "DocumentCommand";
        public const string optionName = "App";
        public const string scoredPropertyName = "App";
    }
}
