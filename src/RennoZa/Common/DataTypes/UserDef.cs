// A stored user profile: web-API login, SIP account and its server lists (users.db, SQLite3Users).
using System.Collections.Generic;
using RennoZa.Common.Enumerations;

namespace RennoZa.Common.DataTypes
{
    public class UserDef
    {
        public string UserID, AppUser, AppPassword, AppEmail, AppCode;
        public bool AppPasswordRem;
        public string UserName, DisplayName, Authorization, Password;
        public EnumTransportType UseTransport = EnumTransportType.UDP;
        public bool UseICE;
        public object Custom1, Custom2;
        public int Expires = 60;
        public List<ServerDef> Server, Stun, Turn, Proxy, Tunnel, TunnelSip;
        public bool readNoErrors;
    }
}
