/*
 * A print schema feature whose selected option can be read and replaced, with its selection type,
 * a UI-visibility flag and option lookup by name and namespace.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaFeature : ISPDPrintSchemaDisplayableElement, ISPDPrintSchemaElement
    {
        bool DisplayUI { get; }

        ISPDPrintSchemaOption SelectedOption { get; set; }

        TORNERIAPrintSchemaSelectionType SelectionType { get; }

        ISPDPrintSchemaOption GetOption( string bstrName, string bstrNamespaceUri = TORNERIAPrintSchemaConstants.KeywordsNamespaceUri );
    }
}
