using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// A validate or commit that runs once Start is called and reports through Completed.
    /// </summary>
    [Guid("143c8dcb-d37f-47f7-88e8-6b1d21f2c5f7")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaAsyncOperation
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10901)]
        void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10902)]
        void Cancel();
    }
}
