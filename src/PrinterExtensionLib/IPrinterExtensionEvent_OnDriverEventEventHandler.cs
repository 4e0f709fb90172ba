/*
 * Declares the delegate type of the managed OnDriverEvent event, which takes the COM event args as
 * an interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    public delegate void IPrinterExtensionEvent_OnDriverEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPrinterExtensionEventArgs pEventArgs);
}
