/*
 * An option that reports whether it is selected and which kind of constraint applies to it.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaOption : ISPDPrintSchemaDisplayableElement, ISPDPrintSchemaElement
    {
        bool Selected { get; }

        TORNERIAPrintSchemaConstrainedSetting Constrained { get; }
    }
}
