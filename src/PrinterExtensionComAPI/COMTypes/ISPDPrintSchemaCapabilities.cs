/*
 * Read-only view of printer capabilities: copy-count limits, imageable area, features looked up by
 * name and namespace or by key name, the options of a feature, the option the print ticket
 * selects, and the raw XML as a stream.
 */
using System.Collections.Generic;
using System.IO;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaCapabilities
    {
        uint JobCopiesAllDocumentsMaxValue { get; }

        uint JobCopiesAllDocumentsMinValue { get; }

        ISPDPrintSchemaPageImageableSize PageImageableSize { get; }

        ISPDPrintSchemaFeature GetFeature( string bstrName, string bstrNamespaceUri = TORNERIAPrintSchemaConstants.KeywordsNamespaceUri );

        ISPDPrintSchemaFeature GetFeatureByKeyName( string bstrKeyName );

        IEnumerable<ISPDPrintSchemaOption> GetOptions( ISPDPrintSchemaFeature pFeature );

        ISPDPrintSchemaOption GetSelectedOptionInPrintTicket( ISPDPrintSchemaFeature pFeature );

        Stream GetReadStream();
    }
}
