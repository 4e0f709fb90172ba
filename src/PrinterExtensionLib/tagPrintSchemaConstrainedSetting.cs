/*
 * Who constrains a print schema option; the stub's Option.Constrained falls back to None when no
 * keyword matches.
 */
namespace PrinterExtensionLib
{
    public enum tagPrintSchemaConstrainedSetting
    {
        PrintSchemaConstrainedSetting_None = 0,
        PrintSchemaConstrainedSetting_PrintTicket = 1,
        PrintSchemaConstrainedSetting_Admin = 2,
        PrintSchemaConstrainedSetting_Device = 3
    }
}
