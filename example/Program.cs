/*
 * Runs the Proxy client pieces end to end from the command line. It writes one line of each kind
 * through a FileLogger named by the first argument, then turns each later argument into a
 * WebAppError code and prints its text. Two thrown exceptions show how a WebAppError is built from
 * an exception, and a WebAppParams and three client protocol messages are printed as JSON. The
 * first argument must be present, or indexing args fails before anything is logged.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Proxy.Mono.Transport.PrxNetClient.Asf;
using Proxy.Mono.Utility.PrxLog;
using Proxy.WebApps.ClientSDK.WebApps;

// Usage: dotnet run --project example -- <log base name> <code> [<code> ...]
IPrxLog log = new FileLogger(args[0]);
log.WriteError("example", 1, "an error");
log.WriteWarning("example", 1, "a warning");
log.WriteInfo("example", 1, "info for {0}", args[0]);
log.WriteDebug("example", 1, "a debug line");
log.WriteException("example", 1, new InvalidOperationException("outer", new ArgumentException("inner")));
Console.WriteLine("Wrote five kinds of line to the log");

// Starts at 1 because args[0] is the log base name.
for (int i = 1; i < args.Length; i++)
{
    // A leading 0x means hex, so 0x80070057 parses to -2147024809. Any other text that is not a
    // number makes int.Parse throw.
    int code = args[i].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
        ? int.Parse(args[i].Substring(2), NumberStyles.HexNumber)
        : int.Parse(args[i]);
    Console.WriteLine($"{args[i]}: {new WebAppError(code).ErrorMessage}");
}

// The SessionException and the ArgumentException take the two paths the WebAppError tests check:
// own message versus the text for the code.
foreach (Action thrower in new Action[] { () => throw new SessionException("session lost"), () => throw new ArgumentException("bad argument") })
{
    try
    {
        thrower();
    }
    catch (Exception ex)
    {
        WebAppError error = new WebAppError(ex);
        Console.WriteLine($"{ex.GetType().Name}: {error.ErrorCode} {error.ErrorMessage}");
    }
}

WebAppParams webApp = new WebAppParams
{
    Application = args[0],
    ReadableStream = MediumType.Text,
    WritableStream = MediumType.Binary,
    ReadableStreamProtocolVersion = 1,
    MinAcceptedProtocolVersion = 1,
    MaxAcceptedProtocolVersion = 1,
    InputBufferSize = 4096,
    OutputBufferSize = 4096,
};
// IncludeFields makes public fields serialize too, and the converter writes MediumType values by
// name, not number.
Console.WriteLine(JsonSerializer.Serialize(webApp, new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } }));

foreach (CPMessage message in new CPMessage[] { new CPReqStart(1), new CPConnectionState(1, 0, "connected"), new CPFYIError(17, new WebAppError(17).ErrorMessage) })
{
    // Serializing as object writes the runtime message type's members, not only those of
    // CPMessage.
    Console.WriteLine(JsonSerializer.Serialize<object>(message));
}
