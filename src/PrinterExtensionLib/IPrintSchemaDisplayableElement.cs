using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// Base of the elements with a display name, which the derived interfaces declare again.
    /// </summary>
    [Guid("af45af49-d6aa-407d-bf87-3912236e9d94")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPrintSchemaDisplayableElement : IPrintSchemaElement
    {
    }
}
