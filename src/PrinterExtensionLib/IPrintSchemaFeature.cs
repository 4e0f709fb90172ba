/*
 * COM interop declaration of a print schema feature: a dual interface that declares Name,
 * NamespaceUri and DisplayName again with their DispIds next to the feature's own members.
 * SelectedOption is the only writable property. Two types differ from the managed
 * ISPDPrintSchemaFeature, SelectionType uses its own enum and DisplayUI is an int, so a wrapper
 * has to convert both.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    [Guid("ef189461-5d62-4626-8e57-ff83583c4826")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaFeature : IPrintSchemaDisplayableElement
    {
        [DispId(10002)]
		string Name {
			[DispId(10002)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(10003)]
		string NamespaceUri {
			[DispId(10003)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(10101)]
		string DisplayName {
			[DispId(10101)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		/// <summary>
		/// Getter and setter share DispId 10601; the setter passes the option in as an interface
		/// pointer.
		/// </summary>
		[DispId(10601)]
		IPrintSchemaOption SelectedOption
		{
			[DispId(10601)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(10601)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(10602)]
		tagPrintSchemaSelectionType SelectionType {
			[DispId(10602)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

        /// <summary>
        /// Defaults to the same keywords namespace literal as the capabilities lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10603)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetOption([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        [DispId(10604)]
		int DisplayUI {
			[DispId(10604)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}
	}
}
