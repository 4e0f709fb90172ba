/*
 * Dual COM interface of a print ticket. Features are looked up by key name, or by name with a
 * namespace. The XML is reached as an IUnknown that also answers for IStream. Validate and commit
 * return async operations that the caller starts and that report through Completed. Edits written
 * to the XML stream take effect only after NotifyXmlChanged, as the example does before
 * committing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Edits made through the XML stream take effect after NotifyXmlChanged.
    /// </summary>
    [Guid("e480b861-4708-4e6d-a5b4-a2b4eeb9baa4")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaTicket : IPrintSchemaElement
    {
        /// <summary>
        /// Gives the XML as IUnknown; it exposes IStream.
        /// </summary>
        [DispId(10001)]
        object XmlNode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(10001)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeatureByKeyName([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

        /// <summary>
        /// The namespace defaults to the print-schema keywords namespace, so a standard keyword can
        /// be looked up by its name alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeature([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        /// <summary>
        /// The operation comes back without running; it starts on Start and reports its outcome
        /// through its Completed event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11003)]
        void ValidateAsync([MarshalAs(UnmanagedType.Interface)] out PrintSchemaAsyncOperation ppAsyncOperation);

        /// <summary>
        /// The first argument is the ticket the result is committed into; the example passes the
        /// ticket itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11004)]
        void CommitAsync([In, MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pPrintTicketCommit, [MarshalAs(UnmanagedType.Interface)] out PrintSchemaAsyncOperation ppAsyncOperation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11005)]
        void NotifyXmlChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaCapabilities GetCapabilities();

        /// <summary>
        /// A uint property whose getter and setter share one DispId.
        /// </summary>
        [DispId(11007)]
        uint JobCopiesAllDocuments {
            [DispId(11007)] [MethodImpl(MethodImplOptions.InternalCall)] get;
            [DispId(11007)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;
        }
    }
}
