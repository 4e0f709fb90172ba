/*
 * An editable print ticket: copy count, feature lookup by name or key name, the related
 * capabilities, and read and write XML streams. ValidateAsync and CommitAsync return an operation
 * object that exposes Start, Cancel and a Completed event.
 */
using System.IO;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaTicket
    {
        uint JobCopiesAllDocuments { get; set; }

        ISPDPrintSchemaCapabilities GetCapabilities();

        ISPDPrintSchemaFeature GetFeature( string bstrName, string bstrNamespaceUri = TORNERIAPrintSchemaConstants.KeywordsNamespaceUri );

        ISPDPrintSchemaFeature GetFeatureByKeyName( string bstrKeyName );

        ISPDPrintSchemaAsyncOperation ValidateAsync();

        ISPDPrintSchemaAsyncOperation CommitAsync( ISPDPrintSchemaTicket pPrintTicketCommit );

        void NotifyXmlChanged();

        Stream GetReadStream();

        Stream GetWriteStream();
    }
}
