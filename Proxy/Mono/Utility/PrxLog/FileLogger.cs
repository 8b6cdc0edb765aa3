/*
 * Writes timestamped, level-tagged log lines to a new file created per instance in a
 * platform-specific log folder. The constructor builds the folder, opens the file and keeps one
 * auto-flushing writer that every Write method shares; the finalizer closes it. Exceptions are
 * written along with their whole inner-exception chain.
 */
using System;
using System.IO;

namespace Proxy.Mono.Utility.PrxLog
{
    //
    // Generic File Logger
    public class FileLogger : IPrxLog
    {

        const string TIMEFORMAT = "yyyy-MM-dd HH:mm:ss:ms";
        const string LOGPATTERN = "{0:yyyy}-{0:MM}-{0:dd} {0:HH}:{0:mm}:{0:ss}.{0:fff}";

        private StreamWriter logWriter { get; set; }
        private string fileNameBase = "ProxyMigrate";

        //
        // The Default Constructor
        //
        public FileLogger(string FileNameBase = null)
        {
            if (!string.IsNullOrEmpty(FileNameBase))
            {
                fileNameBase = FileNameBase;
            }

            // The name combines folder, base name and creation time to the second, e.g.
            // "ProxyMigrate-<date>--<HH-mm-ss>.log". CreateNew throws if that file already exists,
            // such as when two loggers with the same base start within the same second.
            // FileShare.Read lets other processes read the log while it is open.
            FileStream LogFile = new FileStream(
                String.Format(@"{0}{3}{2}-{1:yyyy-MM-dd}--{1:HH-mm-ss}.log", GetLogFilePath(), DateTime.Now, fileNameBase, Path.DirectorySeparatorChar),
                FileMode.CreateNew,
                FileAccess.Write,
                FileShare.Read);
            logWriter = new StreamWriter(LogFile);
            // Each line reaches the file as soon as it is written, so output is not lost if the
            // writer is never closed.
            logWriter.AutoFlush = true;
        }

        //
        // Destructor
        //
        ~FileLogger()
        {
            CloseLogFile();
        }

        public void WriteError(string module, int threadId, string format, params object[] arguments)
        {
            // Only the caller's format part holds placeholders, which WriteLine fills from
            // arguments. For example, "Got {0}" with 5 writes the timestamp, then " --[ERR]-- Got
            // 5".
            logWriter.WriteLine(String.Format(LOGPATTERN, DateTime.Now) + " --[ERR]-- " + format, arguments);
        }

        public void WriteInfo(string module, int threadId, string format, params object[] arguments)
        {
            logWriter.WriteLine(String.Format(LOGPATTERN, DateTime.Now) + " --[INFO]-- " + format, arguments);
        }

        public void WriteWarning(string module, int threadId, string format, params object[] arguments)
        {
            logWriter.WriteLine(String.Format(LOGPATTERN, DateTime.Now) + " --[WARN]-- " + format, arguments);
        }

        public void WriteException(string module, int threadId, Exception ex)
        {
            DumpException("EXCEPTION: ", ex);

            Exception innerException = ex.InnerException;
            // Walks the chain from outermost to innermost, one EXCP line per level.
            while (innerException != null)
            {
                DumpException("INNEREXCEPTION:", innerException);
                innerException = innerException.InnerException;
            }
        }

        public void WriteDebug(string module, int threadId, string format, params object[] arguments)
        {
            // Debug messages are written with the INFO tag.
            this.WriteInfo(module, threadId, format, arguments);
        }


        public IntPtr LoggerContext { get; set; }

        //
        // Return platform specific logfile path
        //
        private string GetLogFilePath()
        {
            string logFilePath = null;
            if (logFilePath == null)
            {
                if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    logFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Library/Logs/com.brisarix");
                }
                else
                {
                    logFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ProxyDiagnosticLogs");
                }
                // Creates any missing parent folders and does nothing if the folder already
                // exists.
                Directory.CreateDirectory(logFilePath);
            }

            return logFilePath;
        }

        private void CloseLogFile()
        {
            try
            {
                // Any exception from closing is swallowed, because this runs from the finalizer.
                logWriter.Close();
            }
            catch (Exception)
            {
                // ignore error logging on exit.
            }
        }

        //
        // Exception must include caption, type, message and stack trace
        private void DumpException(string Caption, Exception Exc)
        {
            string strExcept = String.Format(@"{0}: ({1}) {2}{3}{4}", Caption, Exc.GetType().ToString(), Exc.Message, Environment.NewLine, Exc.StackTrace);
            // The text is written without format arguments, so braces in the message or stack
            // trace appear literally.
            logWriter.WriteLine(String.Format(LOGPATTERN, DateTime.Now) + " --[EXCP]-- " + strExcept);
        }
    }
}
