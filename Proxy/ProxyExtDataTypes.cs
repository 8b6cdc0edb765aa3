/*
 * Two enums whose -1 member stands for another or unknown kind, while known kinds count up from 0.
 */
namespace Proxy
{
    public enum ProxyComponentType
    {
        compTypeOther = -1,
        compTypeGateway = 0,
        compTypeWebConsole = 1,
        compTypeAuthMgr = 2,
        compTypeTerminalClient = 3
    }

    public enum ProxyUserCategory
    {
        usercatUnknown = -1,
        usercatSystem = 0,
        usercatAdministrator = 1,
        usercatMaster = 2,
        usercatPersonal = 3,
        usercatLimitedAdmin = 4,
        /// <summary>
        /// An alias for the highest defined category, so its value is 4.
        /// </summary>
        usercatLast = usercatLimitedAdmin
    }
}
