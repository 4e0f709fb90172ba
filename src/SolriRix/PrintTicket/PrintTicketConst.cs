namespace SolriRix.PrintTicket
{
    /// <summary>
    /// HRESULT values returned by PropertyUtil.
    /// </summary>
    static class PrintTicketConst
    {
        internal enum HR : long
        {
            S_OK = 0
        }
    }
}
