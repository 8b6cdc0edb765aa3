/*
 * Checks how WebAppError picks a code and message, and the JSON that client protocol messages
 * produce. A plain Exception or a SessionException keeps its own message, any other exception gets
 * the stock text for its HResult, and a null exception leaves code 0 with an empty message.
 * Message tests serialize by runtime type and confirm the numeric type field before reading
 * snake_case members.
 */
using System;
using System.Text.Json;
using Proxy.WebApps.ClientSDK.WebApps;
using Xunit;

namespace Proxy.Tests
{
    public class WebAppErrorTests
    {
        /// <summary>
        /// This is .NET's default ArgumentException message, which the code expects in place of the
        /// exception's own.
        /// </summary>
        const string InvalidArgumentText = "Value does not fall within the expected range.";

        [Fact]
        public void PlainExceptionsKeepTheirOwnMessage()
        {
            WebAppError plain = new WebAppError(new Exception("plain failure"));
            // This is the HResult a plain Exception carries, and SessionException shares it here.
            Assert.Equal(-2146233088, plain.ErrorCode);
            Assert.Equal("plain failure", plain.ErrorMessage);

            WebAppError session = new WebAppError(new SessionException("session failure"));
            Assert.Equal(-2146233088, session.ErrorCode);
            Assert.Equal("session failure", session.ErrorMessage);
        }

        [Fact]
        public void OtherExceptionsGetTheTextForTheirCode()
        {
            WebAppError error = new WebAppError(new ArgumentException("own message"));
            // The code is ArgumentException's HResult, but the message comes from the code rather
            // than from "own message".
            Assert.Equal(unchecked((int)0x80070057), error.ErrorCode);
            Assert.Equal(InvalidArgumentText, error.ErrorMessage);
        }

        [Fact]
        public void NullExceptionLeavesCodeZeroAndEmptyMessage()
        {
            // The cast selects the Exception constructor.
            WebAppError error = new WebAppError((Exception)null);
            Assert.Equal(0, error.ErrorCode);
            Assert.Equal(string.Empty, error.ErrorMessage);
        }

        [Fact]
        public void CodeGetsItsText()
        {
            Assert.Equal(InvalidArgumentText, new WebAppError(unchecked((int)0x80070057)).ErrorMessage);
            // A small code like 17 also gets a text, not only HResult-style values.
            Assert.Equal("File exists", new WebAppError(17).ErrorMessage);
        }
    }

    public class ClientProtocolTests
    {
        static JsonElement Serialize(CPMessage message, ClientProtocol.MSGTYPE type)
        {
            // Serializing as object includes the derived message's members, not just CPMessage's.
            JsonElement json = JsonDocument.Parse(JsonSerializer.Serialize<object>(message)).RootElement;
            // Each message has to carry its MSGTYPE number under MSG_TYPE_NAME.
            Assert.Equal((int)type, json.GetProperty(ClientProtocol.MSG_TYPE_NAME).GetInt32());
            return json;
        }

        [Fact]
        public void MessagesCarryTheirTypeAndValues()
        {
            JsonElement reqStart = Serialize(new CPReqStart(3), ClientProtocol.MSGTYPE.ReqStart);
            Assert.Equal(3, reqStart.GetProperty("decided_protocol_version").GetInt32());

            JsonElement state = Serialize(new CPConnectionState(2, 5, "lost"), ClientProtocol.MSGTYPE.ConnectionState);
            Assert.Equal(2, state.GetProperty("state").GetInt32());
            Assert.Equal(5, state.GetProperty("error_code").GetInt32());
            Assert.Equal("lost", state.GetProperty("message").GetString());

            JsonElement error = Serialize(new CPFYIError(7, "bad"), ClientProtocol.MSGTYPE.FYIError);
            Assert.Equal(7, error.GetProperty("error_code").GetInt32());
            Assert.Equal("bad", error.GetProperty("error_text").GetString());
        }
    }
}
