/*
 * Sources of an option constraint, numbered 0 to 3 with None as 0.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public enum TORNERIAPrintSchemaConstrainedSetting
    {
        None        = 0,
        PrintTicket = 1,
        Admin       = 2,
        Device      = 3
    }
}
