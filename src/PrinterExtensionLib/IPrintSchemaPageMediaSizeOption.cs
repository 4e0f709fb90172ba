/*
 * Declares the media size option, which adds the sheet's width and height as read-only getters on
 * top of the common option members it inherits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Media size option. Width and height are in microns.
    /// </summary>
    [Guid("68746729-f493-4830-a10f-69028774605d")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaPageMediaSizeOption : IPrintSchemaOption
    {
        /// <summary>
        /// Dividing by 1000 gives millimetres, so 210000 becomes 210.
        /// </summary>
        [DispId(10301)]
		uint WidthInMicrons {
			[DispId(10301)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}

		[DispId(10302)]
		uint HeightInMicrons {
			[DispId(10302)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}
	}
}
