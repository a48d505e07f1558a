// Result of AppCenter.checkInterface: whether the check ran, whether the SIP server is reachable, and over which
// local interface address.
namespace RennoZa.App.DataTypes
{
    public class ConnectionCheckData
    {
        public bool Success;
        public bool HasConnection;
        public uint Interface;
    }
}
