using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// The events of IPrintSchemaAsyncOperationEvent as a managed event.
    /// </summary>
    [ComVisible(false)]
    public interface IPrintSchemaAsyncOperationEvent_Event
    {
        event IPrintSchemaAsyncOperationEvent_CompletedEventHandler Completed;
    }
}
