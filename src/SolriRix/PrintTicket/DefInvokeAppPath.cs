/*
 * Names InvokeAppPath under the DocumentPostProcessing feature and pairs its string default with
 * integer limits of 0 and 259.
 */
namespace SolriRix.PrintTicket
{
    public class DefInvokeAppPath
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 259;
        public const string defaultValue = "";
        public const string featureName = "DocumentPostProcessing";
        public const string optionName = "InvokeAppPath";
        public const string scoredPropertyName = "InvokeAppPath";
    }
}
