/*
 * Moves per-user SIP account settings between a SQLite user store (usersDB) and PjsuaAccConfig
 * objects. InitializeUsersDB has to run first, because it creates the store that nearly every
 * other method here uses. getUserDataFromFile loads a record into usersDB.UserData, and
 * putUserData then copies that record onto an account config through the set* helpers.
 * getUserDataFromConfig goes the other way: it rebuilds a UserDef from a live config and writes it
 * back. Most setters have a ref overload plus a shorthand that edits the shared accConfig/credInfo
 * pair from AllocateTempAccount, while most getters read accConfigs by account index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Xml.XPath;
using Converter = RennoZa.Common.Utils.Converter;
using System.Drawing;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RennoZa.Common.DataTypes;
using System.Management;
using RennoZa.Common;
using SipEngine;
using RennoZa.ManagerUI;
using RennoZa.App.DataTypes;

namespace RennoZa.App
{
    public partial class AppCenter : IDisposable
    {
        #region users login and registraion


        /// <summary>
        /// Creates the user store, in this order: reset userData to an empty UserDef, take the
        /// SQLite3Users singleton, point it at users.db under mainDataFolder, initialize it, create
        /// its tables, then set up the application settings database. Until this runs, usersDB
        /// stays null and IsFirstAppRun reports true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeUsersDB()
        {
            string fileName = System.IO.Path.Combine(mainDataFolder, "users.db");
			userData = new RennoZa.Common.DataTypes.UserDef();

            // подключаем базу данных
            usersDB = SQLite3Users.getInstance();
            // The store is given its file before Initialize and initializeTables run on it.
            usersDB.setFile(fileName);
            usersDB.Initialize();

            usersDB.initializeTables();

            //подключение бд с таблицами настроек приложения
            InitializeAppDataDB();
        }

        /// <summary>
        /// Passes the record straight to the store without checking it; the store's writeUserDbData
        /// decides how a record with an existing UserID is handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUserDbData(RennoZa.Common.DataTypes.UserDef userData)
        {
            usersDB.writeUserDbData(userData);
        }

        /// <summary>
        /// Reads the record for newUserID into usersDB.UserData, caches that same object in the
        /// userData field and returns it. putUserData copies from usersDB.UserData, so this read
        /// must come before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RennoZa.Common.DataTypes.UserDef getUserDataFromFile(string newUserID)
        {
            usersDB.readUserDbData(newUserID);
            userData = usersDB.UserData;

            return userData;
        }

        /// <summary>
        /// Copies the loaded user record onto the given account config. The realm ("*") and scheme
        /// ("digest") are fixed values, not read from the record. The user name goes into both the
        /// account and the credential. Only the first Server entry is applied. STUN, TURN and proxy
        /// lists are cleared first and then refilled, so the stored lists replace the account's
        /// lists instead of adding to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void putUserData(ref SipEngine.PjsuaAccConfig account)
        {

            // sip credential info
            SipEngine.PjsipCredInfo credform = account.cred_info.First();
            // First() throws when cred_info is empty, so the account must already hold at least
            // one credential, as AllocateTempAccount arranges.
            setRealm("*", ref credform);
            setScheme("digest", ref credform);

            // Uses whatever the store last loaded, normally the record from the latest
            // getUserDataFromFile call.
            userData = usersDB.UserData;

            setAppUser(userData.AppUser, ref account);
            setAppPassword(userData.AppPassword, ref account);
            setAppEmail(userData.AppEmail, ref account);
            setAppCode(userData.AppCode, ref account);
            setAppPasswordRem(userData.AppPasswordRem, ref account);

            setUserID(userData.UserID, ref account);
            setUsername(userData.UserName, ref account, ref credform);

            setDisplayName(userData.DisplayName, ref account);
            setAuthorization(userData.Authorization, ref credform);
            setExpires(userData.Expires, ref account);
            setData(userData.Password, ref credform);
            setSipTransport(userData.UseTransport, ref account);
            setICE(userData.UseICE, ref account);

            // If Server is null or empty, the indexer throws here; the empty catch then skips all
            // three domain settings, and the account keeps its earlier domain, port and enabled
            // flag.
            try
            {
                setDomain(userData.Server[0].Server, ref account);
                setDomainPort(userData.Server[0].Port, ref account);
                setDomainEnabled(userData.Server[0].Enabled, ref account);
            }
            catch { }

            // With a null Stun list, the account ends up with no STUN servers, because the clear
            // has already run.
            clearSTUN(ref account);
            if (userData.Stun != null)
            {
                foreach (ServerDef stunsrv in userData.Stun)
                {
                    addSTUN(stunsrv.Server, stunsrv.Port, stunsrv.Enabled, ref account);
                }
            }
            // TURN entries bring realm, user and password but no enabled flag, unlike STUN and
            // proxy.
            clearTURN(ref account);
            if (userData.Turn != null)
            {
                foreach (ServerDef turnsrv in userData.Turn)
                {
                    addTURN(turnsrv.Server, turnsrv.Port, turnsrv.Realm, turnsrv.User, turnsrv.Password, ref account);
                }
            }
            // Proxy entries are the only ones here that pass prefix and suffix through to the
            // account.
            clearProxy(ref account);
            if (userData.Proxy != null)
            {
                foreach (ServerDef proxysrv in userData.Proxy)
                {
                    addProxy(proxysrv.Prefix, proxysrv.Server, proxysrv.Port, proxysrv.Suffix, proxysrv.Enabled, ref account);
                }
            }
        }

        /// <summary>
        /// Rebuilds userData from account slot acc_id and writes it to the store. If that slot is
        /// null, it falls back to the temporary accConfig. Only the first credential (cred_info[0])
        /// supplies authorization, password and the two custom values. The domain becomes a
        /// one-entry Server list, with the integer port turned into a string, for example 5060
        /// becomes "5060".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getUserDataFromConfig(int acc_id)
        {
            //настройки выбранного пользователя
            SipEngine.PjsuaAccConfig config = accConfigs[acc_id] ?? accConfig;

            userData = new RennoZa.Common.DataTypes.UserDef();

            userData.UserID = config.UserID;

            userData.AppUser = config.AppUser;
            userData.AppPassword = config.AppPassword;
            userData.AppPasswordRem = config.AppPasswordRem;
            userData.AppEmail = config.AppEmail;
            userData.AppCode = config.AppRegCode;

            userData.UserName = config.userName;
            userData.DisplayName = config.displayName;
            userData.Authorization = config.cred_info[0].authorization;
            userData.Password = config.cred_info[0].data;
            userData.Server = new List<ServerDef>();
            userData.Server.Add(new ServerDef(config.domain, config.domainPort.ToString(), config.domainEnabled));
            // The integer transport from the SIP config is cast straight to the enum, so the
            // numeric values of the two must match.
            userData.UseTransport = (RennoZa.Common.Enumerations.EnumTransportType)config.sip_transport;
            userData.UseICE = config.use_ice;
            userData.Custom1 = config.cred_info[0].custom1;
            userData.Custom2 = config.cred_info[0].custom2;
            userData.Expires = config.expires;
            userData.Stun = new List<ServerDef>();
            // The loop bounds come from the count fields, not from the array lengths. For example,
            // stun_srv_cnt = 2 copies entries 0 and 1 and ignores any later slots.
            for (int i = 0; i < config.stun_srv_cnt; i++)
            {
                userData.Stun.Add(new ServerDef(config.stun_srv[i].prefix, config.stun_srv[i].server, config.stun_srv[i].port, config.stun_srv[i].suffix, config.stun_srv[i].enabled));
            }
            userData.Turn = new List<ServerDef>();
            for (int i = 0; i < config.turn_srv_cnt; i++)
            {
                // The config's TURN entries have no prefix, suffix or enabled flag, so these are
                // filled in as "", "" and true.
                userData.Turn.Add(new ServerDef("", config.turn_srv[i].server, config.turn_srv[i].port, "", config.turn_srv[i].realm, config.turn_srv[i].user, config.turn_srv[i].password, true));
            }
            userData.Proxy = new List<ServerDef>();
            for (int i = 0; i < config.proxy_srv_cnt; i++)
            {
                userData.Proxy.Add(new ServerDef(config.proxy_srv[i].prefix, config.proxy_srv[i].server, config.proxy_srv[i].port, config.proxy_srv[i].suffix, config.proxy_srv[i].enabled));
            }


            // Writing here means any call to this method also saves the record; SaveUserData
            // depends on that.
            usersDB.writeUserDbData(userData);
        }

        /// <summary>
        /// Reports true before InitializeUsersDB has created the store; after that, the store's
        /// IsNewDB flag decides.
        /// </summary>
        public bool IsFirstAppRun
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (usersDB == null)
                {
                    return true;
                }
                return usersDB.IsNewDB;
            }
        }


        /// <summary>
        /// Asks the store to refresh its user list, then refills the cached dbUsersList in place,
        /// one index at a time. The same list object is returned on every call, so a caller holding
        /// an earlier reference sees its contents replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> getDbUsersList()
        {
            usersDB.getDbUsersList();
            if (dbUsersList == null) dbUsersList = new List<string>();
            dbUsersList.Clear();
            // The count is asked of the store on each pass, and names are read by index from 0 up
            // to that count.
            for (int i = 0; i < usersDB.getDbUsersListCount(); i++)
            {
                dbUsersList.Add(usersDB.getDbUserNameAtInd(i));
            }

            return dbUsersList;
        }

        /// <summary>
        /// Finds the UserID of account slot acc_id and deletes the stored record with that id; the
        /// slot must be filled, since getUserID does not check for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteUserFromList(int acc_id = 0)
        {
            string tuserID = getUserID(acc_id);
            usersDB.deleteUserFromList(tuserID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteUserFromList(string newUserID)
        {
            usersDB.deleteUserFromList(newUserID);
        }

        /// <summary>
        /// Saves account acc_id by rebuilding its UserDef and writing it through
        /// getUserDataFromConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveUserData(int acc_id = 0)
        {
            getUserDataFromConfig(acc_id);
            UpdateUserDbData(null);
        }

        /// <summary>
        /// Builds a fresh UserDef for a SIP login and saves it. The UserID is userName + "@" +
        /// domain, so "100" and "pbx" give "100@pbx". Transport is always UDP, STUN, TURN and proxy
        /// start empty, and the domain entry is enabled. Returns that UserID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateOrUpdateDbSipUserProfile(
            string domain, string port, string userName, string pass,
            string dispName = "", string authName = "",
            string tunnelSrv = "", ushort tunnelPort = 0, string tunnelSipSrv = "", ushort tunnelSipPort = 0,
            string backTunnelSrv = "", ushort backTunnelPort = 0, string backTunnelSipSrv = "", ushort backTunnelSipPort = 0)
        {

            RennoZa.Common.DataTypes.UserDef user = new RennoZa.Common.DataTypes.UserDef();

            user.UserID = userName + "@" + domain;

            user.UserName = userName;
            user.DisplayName = dispName;
            user.Authorization = authName;
            user.Password = pass;
            user.Server = new List<ServerDef>();
            user.Server.Add(new ServerDef(domain, port, true));
            user.UseTransport = RennoZa.Common.Enumerations.EnumTransportType.UDP;
            user.Stun = new List<ServerDef>();
            user.Turn = new List<ServerDef>();
            user.Proxy = new List<ServerDef>();
            user.Tunnel = new List<ServerDef>();
            // Tunnel and TunnelSip each hold the primary entry first, then the backup entry. An
            // entry is skipped when its host is blank, so each list has zero to two entries. A
            // port left at the default 0 is stored as "0".
            if (!string.IsNullOrWhiteSpace(tunnelSrv))
                user.Tunnel.Add(new ServerDef(tunnelSrv, tunnelPort.ToString(), true));
            if (!string.IsNullOrWhiteSpace(backTunnelSrv))
                user.Tunnel.Add(new ServerDef(backTunnelSrv, backTunnelPort.ToString(), true));
            user.TunnelSip = new List<ServerDef>();
            if (!string.IsNullOrWhiteSpace(tunnelSipSrv))
                user.TunnelSip.Add(new ServerDef(tunnelSipSrv, tunnelSipPort.ToString(), true));
            if (!string.IsNullOrWhiteSpace(backTunnelSipSrv))
                user.TunnelSip.Add(new ServerDef(backTunnelSipSrv, backTunnelSipPort.ToString(), true));

            UpdateUserDbData(user);

            return user.UserID;
        }
        #endregion

        /// <summary>
        /// Replaces the shared accConfig and credInfo with new objects and adds credInfo as a
        /// credential of that config. The shorthand setters edit exactly these two objects, so this
        /// must run before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AllocateTempAccount()
        {
            accConfig = new SipEngine.PjsuaAccConfig();
            credInfo = new SipEngine.PjsipCredInfo();
            accConfig.cred_info.Add(credInfo);
            // The credential count is kept by hand, increased once for the credential just added.
            accConfig.cred_count++;
        }
        #region util
        #region set&getUserData

        /// <summary>
        /// The id is trimmed with SafeTrim before it is stored, the same as the user name, domain
        /// and authorization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUserID(string newUserID, ref SipEngine.PjsuaAccConfig account)
        {
            account.UserID = Converter.SafeTrim(newUserID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUserID(string newUserID)
        {
            setUserID(newUserID, ref accConfig);
        }

        /// <summary>
        /// Reads accConfigs directly with no fallback to accConfig, so an empty slot makes this
        /// fail, unlike getUsername and getData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getUserID(int acc_id = 0)
        {
            return accConfigs[acc_id].UserID;
        }

        /// <summary>
        /// Stores the status text in appConf with a UTC timestamp and saves it there. Nothing is
        /// sent to the network until PublishUserComment runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUserComment(string newUserComment, int acc_id = 0)
        {
            appConf.UserStatusLine = newUserComment;
            appConf.UserStatusLineTime = DateTime.UtcNow;
			appConf.SaveUserStatusLine();
        }

        /// <summary>
        /// Copies the saved status text, its time and UserALC from appConf into phone, ready for
        /// the next publish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteUserCommentToPhone()
        {
            phone.CurrentStatus = appConf.UserStatusLine;
            phone.CurrentStatusTime = appConf.UserStatusLineTime;
            phone.CurrentALC = appConf.UserALC;
        }

        /// <summary>
        /// Writes the comment into phone first, so the publish (code 0) carries the current values;
        /// setUserOffline sends code 3 without doing this step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PublishUserComment(int acc_id = 0)
        {
            WriteUserCommentToPhone();
            phone.sendPublish(0, acc_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUserOffline(int acc_id = 0)
        {
            phone.sendPublish(3, acc_id);
        }

        /// <summary>
        /// Avatar path, image and thumbnail are all delegated to userAvatar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUserAvatarPath(string newAvatarPath)
        {
            userAvatar.SetAvatarPath(newAvatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getUserAvatarPath()
        {
            return userAvatar.GetAvatarPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap getUserAvatar()
        {
            return userAvatar.GetAvatar();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap getUserThumb()
        {
            return userAvatar.GetThumb();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppUser(string newUsername, ref SipEngine.PjsuaAccConfig account)
        {
            account.AppUser = newUsername;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppUser(string newUsername)
        {
            setAppUser(newUsername, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAppUser(int acc_id = 0)
        {
            return accConfigs[acc_id].AppUser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppPassword(string newPassword, ref SipEngine.PjsuaAccConfig account)
        {
            account.AppPassword = newPassword;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppPassword(string newPassword)
        {
            setAppPassword(newPassword, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAppPassword(int acc_id = 0)
        {
            return accConfigs[acc_id].AppPassword;
        }

        /// <summary>
        /// Sets whether the account registers; the value lands in the config field spelled
        /// doRegistation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDoRegistration(bool newRegistartion, ref SipEngine.PjsuaAccConfig account)
        {
            account.doRegistation = newRegistartion;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDoRegistration(bool newRegistartion)
        {
            setDoRegistration(newRegistartion, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getDoRegistration(int acc_id = 0)
        {
            return accConfigs[acc_id].doRegistation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppPasswordRem(bool newPasswordRem, ref SipEngine.PjsuaAccConfig account)
        {
            account.AppPasswordRem = newPasswordRem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppPasswordRem(bool newPasswordRem)
        {
            setAppPasswordRem(newPasswordRem, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getAppPasswordRem(int acc_id = 0)
        {
            return accConfigs[acc_id].AppPasswordRem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppEmail(string newEmail, ref SipEngine.PjsuaAccConfig account)
        {
            account.AppEmail = newEmail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppEmail(string newEmail)
        {
            setAppEmail(newEmail, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAppEmail(int acc_id = 0)
        {
            return accConfigs[acc_id].AppEmail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppCode(string newCode, ref SipEngine.PjsuaAccConfig account)
        {
            account.AppRegCode = newCode;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppCode(string newCode)
        {
            setAppCode(newCode, ref accConfig);
        }

        /// <summary>
        /// Trims once and writes the same value to both the account's userName and the credential's
        /// username, so the two always match after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUsername(string newUsername, ref SipEngine.PjsuaAccConfig account, ref SipEngine.PjsipCredInfo credentials)
        {
            newUsername = Converter.SafeTrim(newUsername);
            account.userName = newUsername;
            credentials.username = newUsername;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setUsername(string newUsername)
        {
            setUsername(newUsername, ref accConfig, ref credInfo);
        }

        /// <summary>
        /// Tries slot acc_id first, then the temporary accConfig, and returns "" when both are
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getUsername(int acc_id = 0)
        {
            if (accConfigs[acc_id] != null)
            {
                return accConfigs[acc_id].userName;
            }
            else if (accConfig != null)
            {
                return accConfig.userName;
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setRealm(string newRealm, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.realm = newRealm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setRealm(string newRealm)
        {
            setRealm(newRealm, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setScheme(string newSheme, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.scheme = newSheme;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setScheme(string newSheme)
        {
            setScheme(newSheme, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDataType(int newDataType, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.data_type = newDataType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDataType(int newDataType)
        {
            setDataType(newDataType, ref credInfo);
        }

        /// <summary>
        /// Uses the same fallback order as getUsername and returns the first credential's data,
        /// which putUserData fills from the stored password.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getData(int acc_id = 0)
        {
            if (accConfigs[acc_id] != null)
            {
                return accConfigs[acc_id].cred_info[0].data;
            }
            else if (accConfig != null)
            {
                return accConfig.cred_info[0].data;
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setData(string newData, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.data = newData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setData(string newData)
        {
            setData(newData, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomain(string newDomain, ref SipEngine.PjsuaAccConfig account)
        {
            account.domain = Converter.SafeTrim(newDomain);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomain(string newDomain)
        {
            setDomain(newDomain, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getDomain(int acc_id = 0)
        {
            return accConfigs[acc_id].domain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomainEnabled(bool newDomainEnabled, ref SipEngine.PjsuaAccConfig account)
        {
            account.domainEnabled = newDomainEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomainEnabled(bool newDomainEnabled)
        {
            setDomainEnabled(newDomainEnabled, ref accConfig);
        }

        /// <summary>
        /// Parses the port after trimming. An empty, null or unparsable value leaves port at -1,
        /// because Convert.ToInt32 throws on bad or overflowing text and the catch swallows it. Any
        /// negative result falls back to 5060. Examples: " 5070 " gives 5070, "abc" gives 5060,
        /// "-7" gives 5060.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomainPort(string newDomainPort, ref SipEngine.PjsuaAccConfig account)
        {
            newDomainPort = Converter.SafeTrim(newDomainPort);
            int port = -1;
            if ((newDomainPort != null) && (newDomainPort.Length > 0))
            {
                try
                {
                    port = Convert.ToInt32(newDomainPort);
                }
                catch { }
            }
            // Zero counts as valid, so "0" is stored as port 0 and does not become 5060.
            if (port >= 0)
            {
                account.domainPort = port;
            }
            else
            {
                account.domainPort = 5060;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDomainPort(string newDomainPort)
        {
            setDomainPort(newDomainPort, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAuthorization(string newAuthorization, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.authorization = Converter.SafeTrim(newAuthorization);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAuthorization(string newAuthorization)
        {
            setAuthorization(newAuthorization, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCustom1(object newValue, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.custom1 = newValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCustom1(object newValue)
        {
            setCustom1(newValue, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCustom2(object newValue, ref SipEngine.PjsipCredInfo credentials)
        {
            credentials.custom2 = newValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCustom2(object newValue)
        {
            setCustom2(newValue, ref credInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setExpires(int newValue, ref SipEngine.PjsuaAccConfig account)
        {
            account.expires = newValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setExpires(int newValue)
        {
            setExpires(newValue, ref accConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setRfc5626InstanceId(string newInstanceId)
        {
            setRfc5626InstanceId(newInstanceId, ref accConfig);
        }

        /// <summary>
        /// The instance id is stored exactly as given, without trimming.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setRfc5626InstanceId(string newInstanceId, ref SipEngine.PjsuaAccConfig account)
        {
            account.rfc5626_instance_id = newInstanceId;
        }

        /// <summary>
        /// Returns the slot's instance id only when that slot's displayName is not null; otherwise
        /// it returns "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getRfc5626InstanceId(int acc_id = 0)
        {
            if (accConfigs[acc_id].displayName != null)
            {
                return accConfigs[acc_id].rfc5626_instance_id;
            }
            return "";
        }
        #endregion
        #endregion
    }
}
