using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Ends a driver event, by Complete or by Cancel with an HRESULT.
    /// </summary>
    [Guid("39843bf3-c4d2-41fd-b4b2-aedbee5e1900")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrinterExtensionRequest
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11901)]
        void Cancel([In, MarshalAs(UnmanagedType.Error)] int hrStatus, [In, MarshalAs(UnmanagedType.BStr)] string bstrLogMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11902)]
        void Complete();
    }
}
