using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Turns the driver events of one printer driver on and off.
    /// </summary>
    [Guid("93c6eb8c-b001-4355-9629-8e8a1b3f8e77")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPrinterExtensionManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableEvents([In] Guid printerDriverId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableEvents();
    }
}
