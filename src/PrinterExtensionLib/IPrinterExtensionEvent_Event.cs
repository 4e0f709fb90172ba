using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// The events of IPrinterExtensionEvent as a managed event.
    /// </summary>
    [ComVisible(false)]
    public interface IPrinterExtensionEvent_Event
    {
        event IPrinterExtensionEvent_OnDriverEventEventHandler OnDriverEvent;
    }
}
