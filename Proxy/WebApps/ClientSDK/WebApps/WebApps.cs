/*
 * Declares three exception types: the two session exceptions pass their message to Exception, and
 * the processing loop completion exception adds no members.
 */
using System;
using Proxy.Mono.Transport.PrxNetClient.Asf;
using System.Net.WebSockets;

namespace Proxy.WebApps.ClientSDK.WebApps
{
    public class SessionException : Exception
    {
        public SessionException(string Message) : base(Message)
        {
        }
    }

    public class SessionProtocolException : Exception
    {
        public SessionProtocolException(string Message) : base(Message)
        {
        }
    }

    public class ProcessingLoopCompletedException : Exception
    {
    }
}
