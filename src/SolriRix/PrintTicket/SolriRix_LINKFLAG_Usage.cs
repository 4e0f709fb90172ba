namespace SolriRix.PrintTicket
{
    /// <summary>
    /// LinkFlag values; LINE is key 1 of conflictLinkFlagTable.
    /// </summary>
    enum SolriRix_LINKFLAG_Usage
    {
        SolriRix_LINKFLAG_LINE = 1
    }
}
