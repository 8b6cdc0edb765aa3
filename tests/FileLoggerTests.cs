/*
 * Tests FileLogger by the log file it leaves on disk. Each test uses a fresh base name, finds the
 * single matching file in the log folder, and reads and deletes it. One test checks each line's
 * tag and layout. The other checks that a second logger with the same base name created in the
 * same second fails with an IOException.
 */
using System;
using System.IO;
using System.Threading;
using Proxy.Mono.Utility.PrxLog;
using Xunit;

namespace Proxy.Tests
{
    public class FileLoggerTests
    {
        /// <summary>
        /// Log files are looked for under Library/Logs/com.brisarix in the user profile.
        /// </summary>
        static readonly string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Library/Logs/com.brisarix");

        static string NewBaseName()
        {
            // The N format gives 32 hex digits with no hyphens, so runs never share a file name.
            return "FileLoggerTest" + Guid.NewGuid().ToString("N");
        }

        static string TakeLogFile(string baseName)
        {
            // Assert.Single fails if no file or more than one file matches baseName-*.log.
            string path = Assert.Single(Directory.GetFiles(LogFolder, baseName + "-*.log"));
            string text = File.ReadAllText(path);
            // Deleting the file keeps the folder from filling up across runs.
            File.Delete(path);
            return text;
        }

        [Fact]
        public void WritesEachKindOfLineWithItsTag()
        {
            string baseName = NewBaseName();
            IPrxLog log = new FileLogger(baseName);

            log.WriteError("m", 1, "an error");
            log.WriteWarning("m", 1, "a warning");
            log.WriteInfo("m", 1, "info {0}", 42);
            log.WriteDebug("m", 1, "a debug line");
            log.WriteException("m", 1, new InvalidOperationException("outer", new ArgumentException("inner")));

            string[] lines = TakeLogFile(baseName).Split(Environment.NewLine);
            // Only the first line has its timestamp checked in full, in the form 2024-01-31
            // 09:05:07.123.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} --\[ERR\]-- an error$", lines[0]);
            Assert.EndsWith(" --[WARN]-- a warning", lines[1]);
            Assert.EndsWith(" --[INFO]-- info 42", lines[2]);
            Assert.EndsWith(" --[INFO]-- a debug line", lines[3]);
            Assert.EndsWith(" --[EXCP]-- EXCEPTION: : (System.InvalidOperationException) outer", lines[4]);
            Assert.EndsWith(" --[EXCP]-- INNEREXCEPTION:: (System.ArgumentException) inner", lines[6]);
        }

        [Fact]
        public void SecondLoggerWithSameBaseNameInSameSecondThrows()
        {
            string baseName = NewBaseName();
            // The test relies on both loggers being created within one second. Waiting until the
            // millisecond is at most 500 leaves about half a second for that.
            while (DateTime.Now.Millisecond > 500)
            {
                Thread.Sleep(10);
            }

            new FileLogger(baseName);
            Assert.Throws<IOException>(() => new FileLogger(baseName));
            // Also checks that the failed second logger left no extra file, then removes the first
            // logger's file.
            TakeLogFile(baseName);
        }
    }
}
