/*
 * Named SilentMode values; On shares its value with SilentModeParamDef.Enable.
 */
namespace SolriRix.PrintTicket
{
    enum SilentModeValue
    {
        On = SilentModeParamDef.Enable
    }
}
