namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Status of the property checks; an error detail may be ORed into E_POST_STATUS.
    /// </summary>
    enum UtilPublicStatus : long
    {
        S_POST_SUCCESS = 0,
        E_POST_STATUS = 0x80000000L
    }
}
