/*
 * Declares a cancellable, startable operation that reports completion through its Completed event.
 */
using System;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrintSchemaAsyncOperation
    {
        event EventHandler<TORNERIAPrintSchemaAsyncOperationEventArgs> Completed;

        void Cancel();

        void Start();
    }
}
