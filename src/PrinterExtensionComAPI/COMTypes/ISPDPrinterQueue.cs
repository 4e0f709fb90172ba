/*
 * A printer queue exposing its name, a native handle and its property bag.
 */
using System;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrinterQueue
    {
        IntPtr Handle { get; }

        string Name { get; }

        ISPDPrinterPropertyBag GetProperties();
    }
}
