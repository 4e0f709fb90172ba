using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Coclass interface: the manager together with its OnDriverEvent event.
    /// </summary>
    [Guid("93c6eb8c-b001-4355-9629-8e8a1b3f8e77")]
    [ComImport]
    public interface PrinterExtensionManager : IPrinterExtensionManager, IPrinterExtensionEvent_Event
    {
    }
}
