/*
 * Whether a feature allows picking one option or many, numbered 0 and 1.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public enum TORNERIAPrintSchemaSelectionType
    {
        PickOne  = 0,
        PickMany = 1
    }
}
