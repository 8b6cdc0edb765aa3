using System.Runtime.InteropServices;

namespace Proxy.Mono.Utility.PrxCom
{
    public static class HRESULT
    {
        /// <summary>
        /// Readable text for any code: the runtime's message for a failure HRESULT (negative),
        /// the system's error text for any other number, such as an errno.
        /// </summary>
        public static string GetProxyErrorString(int code)
        {
            return code < 0 ? Marshal.GetExceptionForHR(code).Message : Marshal.GetPInvokeErrorMessage(code);
        }
    }
}
