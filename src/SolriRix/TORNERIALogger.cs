/*
 * Binds two exports from a native library at run time and calls them through delegates: one writes
 * a message with a level and module number, and the other changes the level filter. Init must run
 * first; until it loads the library and finds each export, Output and SetLogLevel return silently,
 * and Free releases the library and drops both delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace SolriRix
{
    /// <summary>
    /// Loads TORNERIACoreWrp.dll at run time and forwards log text to its exports. One shared instance
    /// is reached through Log, and the private constructor keeps it the only one.
    /// </summary>
    class TORNERIALogger
    {
        /// <summary>
        /// The message is marshaled as a UTF-16 string; Output ignores the return value.
        /// </summary>
        private delegate Int32 SPDLOG(int logLevel, int moduleID, [MarshalAs(UnmanagedType.LPWStr)] string message);
        public const int MODULE_ID = 1;

        private SPDLOG mTORNERIALog;

        private delegate void SETLOGLEVEL(int logFlag);
        private SETLOGLEVEL mSetLogLevel;

        private static readonly TORNERIALogger mLog = new TORNERIALogger();

        IntPtr mHandle = IntPtr.Zero;
        IntPtr mFunc = IntPtr.Zero;
        IntPtr mFuncSetLogLevel = IntPtr.Zero;

        public static TORNERIALogger Log { get { return mLog; } }


        internal static class Win32Api
        {
            [DllImport("kernel32", EntryPoint = "LoadLibrary")]
            internal static extern IntPtr LoadLibrary(string lpFileName);

            [DllImport("kernel32", EntryPoint = "FreeLibrary")]
            internal static extern bool FreeLibrary(IntPtr hModule);

            [DllImport("kernel32", EntryPoint = "GetProcAddress")]
            internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        }

        private TORNERIALogger()
        {
        }
        ~TORNERIALogger()
        {
            Free();
        }
        public void Init(string path)
        {
            // Runs only while no library is loaded, so repeat calls are ignored; a failed load
            // leaves the handle zero, and a later call tries again.
            if (mHandle == IntPtr.Zero)
            {
                // Path is the folder without a trailing separator, e.g. "C:\\Drv" gives
                // "C:\\Drv\\TORNERIACoreWrp.dll".
                mHandle = Win32Api.LoadLibrary(path + "\\TORNERIACoreWrp.dll");
                if (mHandle != IntPtr.Zero)
                {
                    mFunc = Win32Api.GetProcAddress(mHandle, "TORNERIALog");
                    // Each export is bound on its own, so a library that lacks one still provides
                    // the other.
                    if (mFunc != IntPtr.Zero)
                    {
                        mTORNERIALog = (SPDLOG)Marshal.GetDelegateForFunctionPointer(mFunc, typeof(SPDLOG));
                    }
                    mFuncSetLogLevel = Win32Api.GetProcAddress(mHandle, "SetLogLevelWrap");
                    if (mFuncSetLogLevel != IntPtr.Zero)
                    {
                        mSetLogLevel = (SETLOGLEVEL)Marshal.GetDelegateForFunctionPointer(mFuncSetLogLevel, typeof(SETLOGLEVEL));
                    }
                }
            }
        }
        public void Free()
        {
            if (mHandle != IntPtr.Zero)
            {
                Win32Api.FreeLibrary(mHandle);
                // Free leaves mFunc set, so it is Output's null test on the delegate that stops
                // calls after unloading.
                mHandle = IntPtr.Zero;
                mTORNERIALog = null;
                mSetLogLevel = null;
            }
        }

        public void Output(LogLv logLevel, string className, string methodName, string format, params object[] args)
        {
            // Exceptions from formatting or from the native call are dropped, so logging never
            // throws to the caller.
            try
            {
                if (mFunc == IntPtr.Zero || mTORNERIALog == null) return;

                // Lines take the form Class::Method text; for example, "Job", "Start" and "done"
                // give "Job::Start done".
                string strLog = className + "::" + methodName + " " + ReplaceMessage(format, args);
                mTORNERIALog((int)logLevel, MODULE_ID, strLog);
            }
            catch 
            {
            }
        }

        public void SetLogLevel(int logFlag)
        {
            try
            {
                if (mFuncSetLogLevel == IntPtr.Zero || mSetLogLevel == null) return;

                
                mSetLogLevel(logFlag);
            }
            catch 
            {
            }
        }

        private string ReplaceMessage(string format, params object[] args)
        {
            int nSubstCount = 0;
            // With no arguments the text is returned as is, so its % signs are not doubled.
            if (args.Length == 0)
                return format;

            for (; nSubstCount < args.Length; nSubstCount++)
            {
                // Placeholders are replaced by index: "a={0} b={1}" with 3 and "x" gives "a=3
                // b=x", and placeholders with no matching argument stay in the text.
                format = format.Replace("{" + nSubstCount + "}", args[nSubstCount].ToString());
            }
            // % 탈출문자 출력을 위한 변환
            format = format.Replace("%", "%%");

            return format;
        }
    }

}
