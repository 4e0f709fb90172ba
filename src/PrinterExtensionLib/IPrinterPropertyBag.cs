/*
 * Dual COM interface that reads and writes named values as bools, 32-bit ints, strings and byte
 * blocks, and opens a read stream by name. Bools travel as int and strings as BSTR. GetBytes and
 * SetBytes pass raw memory along with an explicit length.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Named values of a queue, driver or user. Bool values are COM BOOLs; GetBytes writes the
    /// address of a CoTaskMem buffer into the cell ppValue points to.
    /// </summary>
    [Guid("fea77364-df95-4a23-a905-019b79a8e481")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrinterPropertyBag
    {
        /// <summary>
        /// The result is a COM BOOL, so test it against zero rather than against 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11401)]
        int GetBool([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11402)]
        void SetBool([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int bValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11403)]
        int GetInt32([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11404)]
        void SetInt32([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int nValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11405)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11406)]
        void SetString([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);

        /// <summary>
        /// ppValue is passed by value, so the caller supplies the cell that receives the buffer's
        /// address and reads that address from it. pcbValue gives the buffer's length in bytes.
        /// Since the buffer is CoTaskMem, it is released with Marshal.FreeCoTaskMem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11407)]
        void GetBytes([In, MarshalAs(UnmanagedType.BStr)] string bstrName, out uint pcbValue, [In] IntPtr ppValue);

        /// <summary>
        /// pValue is a ref to the first byte, so passing an array's element 0 hands over the
        /// array's data; cbValue says how many bytes to take from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11408)]
        void SetBytes([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] uint cbValue, [In] ref byte pValue);

        /// <summary>
        /// Returns a raw COM IStream; TORNERIAComIStreamAdapter is the managed Stream wrapper over
        /// such streams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11409)]
        [return: MarshalAs(UnmanagedType.Interface)]
        System.Runtime.InteropServices.ComTypes.IStream GetReadStream([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
    }
}
