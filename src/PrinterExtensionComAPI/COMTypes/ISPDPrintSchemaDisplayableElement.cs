/*
 * Adds a user-facing display name to a print schema element.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaDisplayableElement : ISPDPrintSchemaElement
    {
        string DisplayName { get; }
    }
}
