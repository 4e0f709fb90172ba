/*
 * Namespace URIs and XML prefixes for print schema XML: the standard keywords, keywords v1.1 and
 * framework namespaces, the XML Schema instance namespace and a driver-specific namespace.
 * KeywordsNamespaceUri is also the default namespace argument of the feature and option lookups.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public static class TORNERIAPrintSchemaConstants
    {
        public const string KeywordsNamespaceUri   = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        public const string KeywordsV11NamespaceUri= "http://schemas.microsoft.com/windows/2013/05/printing/printschemakeywordsv11";
        public const string FrameworkNamespaceUri  = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        public const string XMLSchemaInstanceUri   = "http://www.w3.org/2001/XMLSchema-instance";
        public const string XMLSkyUri              = "https://schemas.printvendor.example/pdfdriver/201706/driverv4";
        public const string skyPrefix              = "ns0000";
        public const string pskPrefix              = "psk";
    }
}
