using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Base of the print schema elements. Its members are declared again by each derived
    /// interface that uses them.
    /// </summary>
    [Guid("724c1646-e64b-4bbf-8eb4-d45e4fd580da")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaElement
    {
    }
}
