/*
 * Wraps a failure as an error code and a message, built either from an exception or from a raw
 * HRESULT.
 */
using System;
using System.Net.WebSockets;
using Proxy.Mono.Utility.PrxCom;

namespace Proxy.WebApps.ClientSDK.WebApps
{
    public class WebAppError
    {
        /// <summary>
        /// The HResult that a plain System.Exception carries.
        /// </summary>
        private const int COR_E_EXCEPTION = -2146233088;

        public WebAppError(Exception ex)
        {
            ErrorMessage = string.Empty;
            InnerException = ex;
            // A null exception leaves ErrorCode at 0 and ErrorMessage empty.
            if (InnerException != null)
            {
                ErrorCode = InnerException.HResult;
                // A generic exception's code says nothing specific, so its own text is kept; any
                // other code is looked up.
                if (ErrorCode == COR_E_EXCEPTION)
                {
                    ErrorMessage = InnerException.Message;
                }
                else
                {
                    ErrorMessage = HRESULT.GetProxyErrorString(InnerException.HResult);
                }
            }
        }

        public WebAppError(Int32 HResult)
        {
            ErrorCode = HResult;
            ErrorMessage = HRESULT.GetProxyErrorString(HResult);
        }

        public Int32 ErrorCode { get; init; }
        public Exception InnerException { get; init; }
        public string ErrorMessage { get; init; }
    }
}
