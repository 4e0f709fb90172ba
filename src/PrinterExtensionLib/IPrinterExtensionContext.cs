/*
 * Dual COM interface with four read-only properties, each returned as an interface: the printer
 * queue, the print ticket, and the driver and user property bags. IPrinterExtensionEventArgs
 * inherits it, and that is how a driver event's args carry these objects into
 * SyvaVelEventArgs.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// The queue, ticket and property bags a printer extension works on.
    /// </summary>
    [Guid("39843bf2-c4d2-41fd-b4b2-aedbee5e1900")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrinterExtensionContext
    {
        [DispId(11801)]
        IPrinterQueue PrinterQueue {
            [DispId(11801)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(11802)]
        IPrintSchemaTicket PrintSchemaTicket {
            [DispId(11802)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// The driver and user bags share the IPrinterPropertyBag type; only the property they come
        /// from tells them apart.
        /// </summary>
        [DispId(11803)]
        IPrinterPropertyBag DriverProperties {
            [DispId(11803)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(11804)]
        IPrinterPropertyBag UserProperties {
            [DispId(11804)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
