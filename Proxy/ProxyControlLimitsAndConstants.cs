/*
 * Shared string constants: a credential token marker in two forms, and the terminal client's
 * application name.
 */
namespace Proxy
{
    public class NetSessionMgrLimits
    {
        public const string CREDENTIALS_ACCESS_TOKEN_FOLLOWS        = "[<Token>]|";
        /// <summary>
        /// The same marker as above, without the trailing pipe.
        /// </summary>
        public const string CREDENTIALS_ACCESS_TOKEN_FOLLOWS_NOPIPE = "[<Token>]";
    }

    public class CommonNames
    {
        public const string TERMINAL_CLIENT_APPNAME = "PROXY Pro Web Terminal Connection";
    }
}
