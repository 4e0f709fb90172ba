using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Coclass interface: the operation together with its Completed event.
    /// </summary>
    [Guid("143c8dcb-d37f-47f7-88e8-6b1d21f2c5f7")]
    [ComImport]
    public interface PrintSchemaAsyncOperation : IPrintSchemaAsyncOperation, IPrintSchemaAsyncOperationEvent_Event
    {
    }
}
