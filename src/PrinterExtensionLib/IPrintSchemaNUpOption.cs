/*
 * Extends the option interface with one read-only COM property that gives how many document pages
 * are placed on each sheet.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Adds the pages-per-sheet value for N-up options.
    /// </summary>
    [Guid("1f6342f2-d848-42e3-8995-c10a9ef9a3ba")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaNUpOption : IPrintSchemaOption
    {
        /// <summary>
        /// Only a getter is declared, so the count can't be set through this interface.
        /// </summary>
        [DispId(10401)]
		uint PagesPerSheet {
			[DispId(10401)] [MethodImpl(MethodImplOptions.InternalCall)] get;
		}
	}
}
