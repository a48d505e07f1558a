/*
 * Holds the settings for one server endpoint: the address parts (prefix, server, port, suffix),
 * optional realm, user and password values, and an enabled flag. Its constructors chain from
 * shortest to longest, and every field can be changed afterwards through its property.
 */
namespace RennoZa.Common.DataTypes
{
    public class ServerDef
    {
        private string _prefix;
        private string _server;
        private string _port;
        private string _suffix;
        private string _user;
        private string _realm;
        private string _password;
        private bool _enabled;

        /// <summary>
        /// All strings start null and Enabled starts false until the properties set them.
        /// </summary>
        public ServerDef() { }
        /// <summary>
        /// Enabled is left at its default of false, so an endpoint built this way starts disabled.
        /// </summary>
        public ServerDef(string newServer, string newPort) { _server = newServer; _port = newPort; }
        public ServerDef(string newServer, string newPort, bool newEnabled) { _server = newServer; _port = newPort; _enabled = newEnabled; }
        public ServerDef(string newPrefix, string newServer, string newPort, string newSuffix, bool newEnabled)
            : this(newServer, newPort, newEnabled) { _prefix = newPrefix; _suffix = newSuffix; }
        /// <summary>
        /// Chains through the five-argument constructor, so the server, port, enabled flag, prefix
        /// and suffix are set before the realm, user and password.
        /// </summary>
        public ServerDef(string newPrefix, string newServer, string newPort, string newSuffix, string newRealm,
                                    string newUser, string newPassword, bool newEnabled)
            : this(newPrefix, newServer, newPort, newSuffix, newEnabled)
        { _realm = newRealm; _user = newUser; _password = newPassword;}

        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        private string fullServerString()
        {
            return _prefix + _server + _port + _suffix;
        }
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }
        public string Realm
        {
            get { return _realm; }
            set { _realm = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
