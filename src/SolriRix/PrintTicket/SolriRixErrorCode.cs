/*
 * Result codes typed long, so E_UNDEFINE, bit 31 set, stays positive.
 */
namespace SolriRix.PrintTicket
{
    enum SolriRixErrorCode : long
    {
        ERROR_OK = 0,
        E_UNDEFINE = 0x80000000L
    }
}
