/*
 * COM interop declaration of the capabilities interface: a dual interface identified by its GUID,
 * whose method bodies the runtime routes to the native object, with DispIds for late-bound
 * callers. Its lookups and copy limits line up with the managed ISPDPrintSchemaCapabilities,
 * though options come back as a native collection and the XML is exposed as a node object rather
 * than a stream. For a ComImport interface the declaration order fixes the vtable slots, so
 * members must not be reordered, inserted or removed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    [Guid("5a577640-501d-4927-bcd0-5ef57a7ed175")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaCapabilities : IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode comes back as a raw IUnknown wrapped in object; callers must cast it to whatever
        /// interface they need.
        /// </summary>
        [DispId(10001)]
		object XmlNode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(10001)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        /// <summary>
        /// The key name is passed as a BSTR and the result arrives as a wrapper over the native
        /// feature interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10801)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeatureByKeyName([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

        /// <summary>
        /// The default is the standard keywords namespace. It must stay equal to
        /// TORNERIAPrintSchemaConstants.KeywordsNamespaceUri.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10802)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeature([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        [DispId(10803)]
		IPrintSchemaPageImageableSize PageImageableSize {
			[DispId(10803)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;
		}

		/// <summary>
		/// Both copy limits are unsigned, matching the uint properties of the managed interface, so
		/// no conversion is needed.
		/// </summary>
		[DispId(10804)]
		uint JobCopiesAllDocumentsMinValue {
			[DispId(10804)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10805)]
		uint JobCopiesAllDocumentsMaxValue {
			[DispId(10805)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

        /// <summary>
        /// Takes a feature interface pointer and returns the option the print ticket currently
        /// selects for that feature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10806)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetSelectedOptionInPrintTicket([In, MarshalAs(UnmanagedType.Interface)] IPrintSchemaFeature pFeature);

        /// <summary>
        /// Returns the native option collection; the managed interface exposes IEnumerable, so a
        /// wrapper has to iterate and convert it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10807)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOptionCollection GetOptions([In, MarshalAs(UnmanagedType.Interface)] IPrintSchemaFeature pFeature);
    }
}
