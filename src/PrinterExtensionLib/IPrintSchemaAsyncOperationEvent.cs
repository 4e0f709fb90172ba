/*
 * Declares the dispatch callback through which an asynchronous validate or commit reports back,
 * with the resulting ticket and the operation's HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Source interface of PrintSchemaAsyncOperation.
    /// </summary>
    [Guid("23adbb16-0133-4906-b29a-1dce1d026379")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPrintSchemaAsyncOperationEvent
    {
        /// <summary>
        /// hrOperation arrives as an HRESULT marshaled into a plain int; pTicket is the ticket the
        /// operation produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11101)]
        void Completed([In, MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pTicket, [In, MarshalAs(UnmanagedType.Error)] int hrOperation);
    }
}
