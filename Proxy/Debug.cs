/*
 * Holds one shared file logger, named WebApps, created at type initialization.
 */
namespace Proxy
{
    using Proxy.Mono.Utility.PrxLog;
    internal static class Debug
    {
        internal static FileLogger Log = new FileLogger("WebApps");
    }
}
