/*
 * Defines the client protocol message set: an enum of numeric message type codes and message
 * classes that each stamp their own code into msg_type in their constructor. The codes are stored
 * as plain ints, so the enum values are the numbers that identify each message.
 */
namespace Proxy.WebApps.ClientSDK.WebApps
{
    public class ClientProtocol
    {
        public enum MSGTYPE : int
        {
            None = 0,
            FYIError = 1,
            ReqStart = 2,
            Start = 3,
            Stop = 4,
            ConnectionState = 5,
            AppData = 50,
        }

        public ClientProtocol() { }
        /// <summary>
        /// A static, non-readonly field whose value matches the name of the msg_type property in
        /// CPMessage.
        /// </summary>
        public static string MSG_TYPE_NAME = "msg_type";
    }

    public abstract class CPMessage
    {
        /// <summary>
        /// Only subclasses can set this, and each does so once in its constructor by casting a
        /// MSGTYPE value to int.
        /// </summary>
        public int msg_type { get; protected set; }
    }

    public class CPConnectionState : CPMessage
    {
        public CPConnectionState(int state, int errorCode, string message)
        {
            this.msg_type = (int)ClientProtocol.MSGTYPE.ConnectionState;
            // The values are stored as given, with no range checks.
            this.state = state;
            this.error_code = errorCode;
            this.message = message;
        }
        public int state { get; private set; }
        public int error_code { get; private set; }
        public string message { get; private set; }
    }

    public class CPFYIError : CPMessage
    {
        public CPFYIError(int errorCode, string errorText)
        {
            this.msg_type = (int)ClientProtocol.MSGTYPE.FYIError;
            this.error_text = errorText;
            this.error_code = errorCode;
        }

        public int error_code { get; private set; }
        public string error_text { get; private set; }
    }

    public class CPReqStart : CPMessage
    {
        public CPReqStart(int decidedProtocolVersion)
        {
            this.msg_type = (int)ClientProtocol.MSGTYPE.ReqStart;
            this.decided_protocol_version = decidedProtocolVersion;
        }

        public int decided_protocol_version { get; private set; }
    }
}
