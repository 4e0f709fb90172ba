/*
 * Feature.SelectionType gives PickMany only for psk:PickMany, otherwise PickOne.
 */
namespace PrinterExtensionLib
{
    public enum tagPrintSchemaSelectionType
    {
        PrintSchemaSelectionType_PickOne = 0,
        PrintSchemaSelectionType_PickMany = 1
    }
}
