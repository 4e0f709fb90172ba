/*
 * Declares a read-only COM view of a page's printable region. Six unsigned values describe the
 * full page extent and the printable rectangle placed inside it at an origin offset. The element's
 * name and namespace are also given.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    /// <summary>
    /// All values are in microns. The imageable area begins at the Origin offsets within the Extent
    /// page.
    /// </summary>
    [Guid("7c85bf5e-dc7c-4f61-839b-4107e1c9b68e")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaPageImageableSize : IPrintSchemaElement
    {
        [DispId(10002)]
		string Name {
			[DispId(10002)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(10003)]
		string NamespaceUri {
			[DispId(10003)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		/// <summary>
		/// The right and bottom margins follow as extent minus origin minus this size. For example,
		/// with an extent width of 210000 microns, an origin of 5000 and an imageable width of
		/// 200000, the right margin is 5000 microns.
		/// </summary>
		[DispId(10701)]
		uint ImageableSizeWidthInMicrons {
			[DispId(10701)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10702)]
		uint ImageableSizeHeightInMicrons {
			[DispId(10702)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10703)]
		uint OriginWidthInMicrons {
			[DispId(10703)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10704)]
		uint OriginHeightInMicrons {
			[DispId(10704)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10705)]
		uint ExtentWidthInMicrons {
			[DispId(10705)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10706)]
		uint ExtentHeightInMicrons {
			[DispId(10706)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}
	}
}
