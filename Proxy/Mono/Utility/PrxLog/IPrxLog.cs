/*
 * Declares the logging contract FileLogger implements: four level writers taking a module, thread
 * id and composite format, plus an exception writer and a native context pointer.
 */
using System;

namespace Proxy.Mono.Utility.PrxLog
{
    //
    // Logging members that every Proxy logger offers
    public interface IPrxLog
    {
        void WriteError(string module, int threadId, string format, params object[] arguments);
        void WriteInfo(string module, int threadId, string format, params object[] arguments);
        void WriteWarning(string module, int threadId, string format, params object[] arguments);
        /// <summary>
        /// FileLogger tags debug lines INFO, as its tests check.
        /// </summary>
        void WriteDebug(string module, int threadId, string format, params object[] arguments);
        void WriteException(string module, int threadId, Exception ex);
        IntPtr LoggerContext { get; set; }
    }
}
