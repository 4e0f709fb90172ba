/*
 * Declares the option interface that features, capabilities and option collections hand out. Its
 * own members report whether the option is selected and how it is constrained, and they come after
 * the name properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    [Guid("66bb2f51-5844-4997-8d70-4b7cc221cf92")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaOption : IPrintSchemaDisplayableElement
    {
        /// <summary>
        /// These three getters reuse DispIds 10002, 10003 and 10101 from the feature interface, so
        /// a late-bound caller reads names the same way from either kind of element.
        /// </summary>
        [DispId(10002)]
		string Name { [DispId(10002)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(10003)]
        string NamespaceUri {
            [DispId(10003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(10101)]
		string DisplayName {
			[DispId(10101)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		/// <summary>
		/// This is a COM BOOL, so test it against 0 rather than 1.
		/// </summary>
		[DispId(10201)]
		int Selected {
			[DispId(10201)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10202)]
		tagPrintSchemaConstrainedSetting Constrained {
			[DispId(10202)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}	
	}
}
