/*
 * Drives the process-wide Log against the real log file in the test output folder. Each test
 * starts with Init and level 0 and ends with Free in Dispose, so one test's level or shutdown does
 * not carry into the next. Assertions then search the whole file text for a per-test mark.
 */
using System;
using System.IO;
using Xunit;

// Log is one process-wide logger that these tests load and unload, so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolriRix.Tests
{
    public class LogTests : IDisposable
    {
        /// <summary>
        /// BaseDirectory usually ends with a separator; it is trimmed before being handed to
        /// Log.Init.
        /// </summary>
        private static readonly string Folder = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        private static readonly string LogFile = Path.Combine(Folder, "TORNERIACoreWrp.log");

        public LogTests()
        {
            // Level 0 is TRACE, so every level is written unless a test raises it.
            Log.Init(Folder);
            Log.SetLogLevel(0);
        }

        public void Dispose()
        {
            Log.Free();
        }

        private static string Written()
        {
            // An empty string when no file exists yet, so DoesNotContain still holds and Contains
            // fails plainly.
            return File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
        }

        [Fact]
        public void Info_WritesClassMethodAndFilledText()
        {
            // The file is shared and kept across tests, so a fresh Guid keeps this test from
            // matching older lines.
            string mark = Guid.NewGuid().ToString();
            Log.INFO("C", "M", "v={0} " + mark, 3);
            Assert.Contains("C::M v=3 " + mark, Written());
        }

        [Fact]
        public void SetLogLevel_DropsLowerLevels()
        {
            string mark = Guid.NewGuid().ToString();
            // 2 is INFO in LogLv, so DEBUG (1) is dropped and WARNING (3) is kept.
            Log.SetLogLevel(2);
            Log.DEBUG("C", "M", "debug " + mark);
            Log.WARNING("C", "M", "warning " + mark);
            string text = Written();
            Assert.DoesNotContain("debug " + mark, text);
            Assert.Contains("warning " + mark, text);
        }

        [Fact]
        public void Free_StopsWriting()
        {
            string mark = Guid.NewGuid().ToString();
            Log.Free();
            Log.ERROR("C", "M", mark);
            Assert.DoesNotContain(mark, Written());
        }

        [Fact]
        public void PercentInAValue_ComesOutOnce()
        {
            string mark = Guid.NewGuid().ToString();
            // The "%" arrives as an argument, not in the format, and must appear exactly as given.
            Log.INFO("C", "M", "{0} " + mark, "50%");
            Assert.Contains("C::M 50% " + mark, Written());
        }
    }
}
