/*
 * Dual COM interface of a printer queue. It gives the native handle as IntPtr, the name as a BSTR,
 * and the queue's properties as an IPrinterPropertyBag, the same bag type that the driver and user
 * properties use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    [Guid("3580a828-07fe-4b94-ac1a-757d9d2d3056")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrinterQueue
    {
        [DispId(11601)]
        IntPtr Handle {
            [DispId(11601)] [MethodImpl(MethodImplOptions.InternalCall)] get;
        }

        [DispId(11602)]
        string Name {
            [DispId(11602)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11604)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrinterPropertyBag GetProperties();
    }
}
