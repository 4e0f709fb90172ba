/*
 * Extends the extension context with the event's reason and detailed reason, the sending
 * application, the window to parent any UI to, and the request that ends the event.
 * SyvaVelEventArgs.Initialize reads every member once, inherited ones included.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// The context of a driver event, with why it came and how to end it.
    /// </summary>
    [Guid("39843bf4-c4d2-41fd-b4b2-aedbee5e1900")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrinterExtensionEventArgs : IPrinterExtensionContext
    {
        [DispId(12002)]
        Guid ReasonId {
            [DispId(12002)] [MethodImpl(MethodImplOptions.InternalCall)] get;
        }

        [DispId(12003)]
        IPrinterExtensionRequest Request {
            [DispId(12003)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(12004)]
        string SourceApplication {
            [DispId(12004)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(12005)]
        Guid DetailedReasonId {
            [DispId(12005)] [MethodImpl(MethodImplOptions.InternalCall)] get;
        }

        /// <summary>
        /// A COM BOOL carried as int: zero is false and any other value is true, which is how
        /// SyvaVelEventArgs converts it.
        /// </summary>
        [DispId(12006)]
        int WindowModal {
            [DispId(12006)] [MethodImpl(MethodImplOptions.InternalCall)] get;
        }

        /// <summary>
        /// The parent window comes as a raw IntPtr handle.
        /// </summary>
        [DispId(12007)]
        IntPtr WindowParent {
            [DispId(12007)] [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
    }
}
