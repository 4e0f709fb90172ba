/*
 * Callback signature for completion of an async print schema operation, receiving the ticket and
 * the operation result as an HRESULT marshaled to int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    public delegate void IPrintSchemaAsyncOperationEvent_CompletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pTicket, [In, MarshalAs(UnmanagedType.Error)] int hrOperation);
}
