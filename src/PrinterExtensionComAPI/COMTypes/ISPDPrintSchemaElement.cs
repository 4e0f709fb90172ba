/*
 * Base shape for every print schema element: a name qualified by a namespace URI.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaElement
    {
        string Name { get;}

        string NamespaceUri { get;}
    }
}
