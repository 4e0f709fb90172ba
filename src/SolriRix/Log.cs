/*
 * Gives the program one static entry point for logging and log setup; every call goes straight to
 * the shared TORNERIALogger instance, so nothing is written until Init has loaded the native
 * library.
 */
namespace SolriRix
{
    /// <summary>
    /// Static facade over the single TORNERIALogger instance, so callers log without holding a
    /// reference; each level method only picks the LogLv value and forwards the rest unchanged.
    /// </summary>
    public static class Log
    {
        public static void Init(string path)
        {
            // Needs the folder that holds the native logging library; until this succeeds, the
            // level methods below return without output.
            TORNERIALogger.Log.Init(path);
        }
        public static void Free()
        {
            TORNERIALogger.Log.Free();
        }
        public static void SetLogLevel(int logFlag)
        {
            // Passed on unchanged; before Init, or if the library lacks the level export, the call
            // does nothing.
            TORNERIALogger.Log.SetLogLevel(logFlag);
        }
        public static void DEBUG(string className, string methodName, string format, params object[] args)
        {
            TORNERIALogger.Log.Output(LogLv.DEBUG, className, methodName, format, args);
        }
        public static void TRACE(string className, string methodName, string format, params object[] args)
        {
            TORNERIALogger.Log.Output(LogLv.TRACE, className, methodName, format, args);
        }
        public static void INFO(string className, string methodName, string format, params object[] args)
        {
            TORNERIALogger.Log.Output(LogLv.INFO, className, methodName, format, args);
        }
        public static void WARNING(string className, string methodName, string format, params object[] args)
        {
            // This method maps to LogLv.WARN, not to a value named WARNING.
            TORNERIALogger.Log.Output(LogLv.WARN, className, methodName, format, args);
        }
        public static void ERROR(string className, string methodName, string format, params object[] args)
        {
            TORNERIALogger.Log.Output(LogLv.ERROR, className, methodName, format, args);
        }
        public static void FATAL(string className, string methodName, string format, params object[] args)
        {
            TORNERIALogger.Log.Output(LogLv.FATAL, className, methodName, format, args);
        }
    }
}
