/*
 * CONFLICT_MANAGE_LINE_FLAG carries TORNERIAConflict.BIT_FLAG_LINK_ON under another name.
 */
namespace SolriRix.PrintTicket
{
    static class SolriRixDefineValue
    {
        internal const long CONFLICT_MANAGE_LINE_FLAG = TORNERIAConflict.BIT_FLAG_LINK_ON;
    }
}
