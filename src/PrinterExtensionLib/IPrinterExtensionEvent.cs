/*
 * Dispatch source interface whose single method, OnDriverEvent, hands over one driver event's
 * args. A managed event and a delegate for it are declared alongside it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Source interface of PrinterExtensionManager.
    /// </summary>
    [Guid("c093cb63-5ef5-4585-af8e-4d5637487b57")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPrinterExtensionEvent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12201)]
        void OnDriverEvent([In, MarshalAs(UnmanagedType.Interface)] IPrinterExtensionEventArgs pEventArgs);
    }
}
