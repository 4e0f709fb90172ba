namespace SolriRix
{
    /// <summary>
    /// Log level sent as its int to the native logger, from the lowest (TRACE = 0) up.
    /// </summary>
    enum LogLv
    {
        TRACE,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL
    }
}
