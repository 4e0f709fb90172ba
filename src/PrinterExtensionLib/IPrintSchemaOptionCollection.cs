/*
 * Exposes a COM collection of options that managed code can walk with foreach or by index through
 * GetAt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Enumerable from managed code. GetAt takes an index from 0 up to Count - 1.
    /// </summary>
    [Guid("baecb0bd-a946-4771-bc30-e8b24f8d45c1")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaOptionCollection : IEnumerable
    {
        [DispId(10501)]
		uint Count {
			[DispId(10501)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

        /// <summary>
        /// The index is an unsigned 32-bit value, so in an unchecked context a loop counting down
        /// past 0 wraps to uint.MaxValue instead of going negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10502)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetAt([In] uint ulIndex);
    }
}
