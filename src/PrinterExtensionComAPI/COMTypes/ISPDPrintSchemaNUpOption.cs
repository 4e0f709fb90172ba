/*
 * An option that also reports how many pages go on one sheet.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaNUpOption : ISPDPrintSchemaOption, ISPDPrintSchemaDisplayableElement, ISPDPrintSchemaElement
    {
        uint PagesPerSheet { get; }
    }
}
