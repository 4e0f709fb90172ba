/*
 * A media-size option carrying the paper height and width in microns, as unsigned integers.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaPageMediaSizeOption : ISPDPrintSchemaOption, ISPDPrintSchemaDisplayableElement, ISPDPrintSchemaElement
    {
        uint HeightInMicrons { get; }

        uint WidthInMicrons { get; }
    }
}
