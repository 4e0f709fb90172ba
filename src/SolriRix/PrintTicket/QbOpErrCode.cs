namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Result code of the property classes; a const, since callers compare it with long without
    /// a cast.
    /// </summary>
    static class QbOpErrCode
    {
        internal const long QbErrSuccess = 0;
    }
}
