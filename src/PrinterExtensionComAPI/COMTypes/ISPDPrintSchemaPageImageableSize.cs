/*
 * Page geometry in microns as unsigned values: the full extent, the imageable size and the origin
 * offset of the imageable area.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaPageImageableSize : ISPDPrintSchemaElement
    {
        uint ExtentHeightInMicrons { get; }

        uint ExtentWidthInMicrons { get; }

        uint ImageableSizeHeightInMicrons { get; }

        uint ImageableSizeWidthInMicrons { get; }

        uint OriginHeightInMicrons { get; }

        uint OriginWidthInMicrons { get; }
    }
}
