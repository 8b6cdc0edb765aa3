/*
 * Carries session settings: application name, readable and writable stream media types, protocol
 * version bounds and buffer sizes, all of which callers must set.
 */
using Proxy.Mono.Transport.PrxNetClient.Asf;

namespace Proxy.WebApps.ClientSDK.WebApps
{
	public class WebAppParams
	{
        public required string Application;
		public required MediumType ReadableStream;
		public required MediumType WritableStream;
		public required int ReadableStreamProtocolVersion;
		public required int MinAcceptedProtocolVersion;
		public required int MaxAcceptedProtocolVersion;
        public required int InputBufferSize;
		public required int OutputBufferSize;
    }
}
