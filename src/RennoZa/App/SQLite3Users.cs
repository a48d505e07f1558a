/*
 * Stores user accounts and their server lists in two SQLite tables, through one shared instance.
 * initializeTables creates the tables and must run before reads or writes. writeUserDbData
 * replaces a user's row and all its server rows. readUserDbData loads them back into the UserData
 * object, calling readServers once per server type. The user ID list is read by getDbUsersList or
 * getDbUsersListCount and then indexed by getDbUserNameAtInd.
 */
using System;
using System.Collections.Generic;
using RennoZa.Common.SQLite3;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Enumerations;
using System.Data;

namespace RennoZa.App
{
	public class SQLite3Users : SQLite3Base
	{
		// singleton instnace
		protected static SQLite3Users instance = null;
		/// <summary>
		/// Cached UserID values in query order. Every getDbUsersList call refills it, and
		/// getDbUserNameAtInd reads from it.
		/// </summary>
		private List<string> usrsList = null;

        /// <summary>
        /// The current user record. readUserDbData replaces it and writeUserDbData writes it when
        /// called with null.
        /// </summary>
        private UserDef userData = null;

        private SQLite3Users()
        {

        }
        // File created only by singleton
        public static SQLite3Users getInstance()
        {
            // Created lazily on first request. Later calls return the same object.
            if (instance == null)
            {
                instance = new SQLite3Users();
            }
            return instance;
        }

        public UserDef UserData
        {
            get { return userData; }
            set { userData = value; }
        }
		// ================================================
		// Create tables in database if they do not exists
		// ================================================
		public void initializeTables()
		{
            // Every value is stored as TEXT, so booleans, numbers and enum names are written as
            // strings and parsed back on read. UseTCP holds the transport name.
            executeCommand("create table if not exists users (Ind INTEGER PRIMARY KEY AUTOINCREMENT " +
                ", UserID TEXT" +
                ", AppUser TEXT" +
                ", AppPassword TEXT" +
                ", AppPasswordRem TEXT" +
                ", AppEmail TEXT" +
                ", AppCode TEXT" +
                ", UserName TEXT" +
                ", DisplayName TEXT" +
                ", Authorization TEXT" +
                ", Password TEXT" +
                ", UseTCP TEXT" +
                ", UseICE TEXT" +
                ", Custom1 TEXT" +
                ", Custom2 TEXT" +
                ", Expires TEXT" +
                ");");

            // Each row is one server entry, keyed by UserID and serverType. serInd records its
            // position in the user's list.
            executeCommand("create table if not exists servers (Ind INTEGER PRIMARY KEY AUTOINCREMENT" +
                ", UserID TEXT" +
                ", serverType TEXT" +
                ", prefix TEXT" + 
                ", serInd TEXT" + 
                ", server TEXT" + 
                ", port TEXT" + 
                ", suffix TEXT" + 
                ", realm TEXT" + 
                ", user TEXT" + 
                ", password TEXT" +
                ", enabled TEXT" +
                ");");

            // ------------------------------------------
            // Change structure for new version 1.0.2.278
            // ------------------------------------------
            if (!checkColumnExists("users", "Expires"))
            {
                // This only runs for a users table that lacks Expires. It adds the column and then
                // fills every existing row with "60", the same default readUserDbData uses when
                // the value can't be parsed.
                executeCommand("ALTER TABLE users ADD COLUMN Expires TEXT");
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("@par_Expires", (60).ToString());
                executeCommand("Update users SET Expires = @par_Expires;", param);
            }
            
		}
        // ================================
		// Read Server list from DB
		// ================================
		public List<ServerDef> readServers(string userName, ESerwerType serverType)
		{
			try
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				parameters.Add("@par_userName", userName);
                parameters.Add("@par_serverType", serverType.ToString());
                string query = "Select prefix,  server, port, suffix, realm, user, password, enabled from servers where userID = @par_userName and serverType = @par_serverType order by serInd asc;";

                // The rows come back ordered by serInd, which writeServers sets to each entry's
                // list index, so the original list order is rebuilt.
                DataTable resutlTable = this.executeDataQuery(query, parameters);
                List<ServerDef> returnList = new List<ServerDef>();
                ServerDef tmpSerwer;
                for (int i = 0; i < resutlTable.Rows.Count; i++)
                {
                    tmpSerwer = new ServerDef();
                    tmpSerwer.Prefix = resutlTable.Rows[i][0].ToString();
                    tmpSerwer.Server = resutlTable.Rows[i][1].ToString();
                    tmpSerwer.Port = resutlTable.Rows[i][2].ToString();
                    tmpSerwer.Suffix = resutlTable.Rows[i][3].ToString();
                    tmpSerwer.Realm = resutlTable.Rows[i][4].ToString();
                    tmpSerwer.User = resutlTable.Rows[i][5].ToString();
                    tmpSerwer.Password = resutlTable.Rows[i][6].ToString();
					// Enabled was written with bool.ToString ("True"/"False"). A value bool.Parse
					// can't read throws and ends the whole call.
					tmpSerwer.Enabled = bool.Parse(resutlTable.Rows[i][7].ToString());
					returnList.Add(tmpSerwer);
                }

                return returnList;
			}
			catch(Exception)
			{
			}
			// Any exception, for example a failed query or a bad Enabled value, makes the method
			// return null instead of a partial list.
			return null;
		}


        public void writeServers(string userID, ESerwerType serverType, List<ServerDef> serverList)
        {
            if (serverList == null)
                return;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            for (int i = 0; i < serverList.Count; i++)
            {
                parameters.Clear();                
                parameters.Add("@par_userID", userID);
                parameters.Add("@par_serverType", serverType.ToString());
                // The loop index becomes serInd, so entries 0, 1 and 2 come back in that order
                // from readServers. A null or empty list writes nothing.
                parameters.Add("@par_serInd", i.ToString());
                parameters.Add("@par_prefix", serverList[i].Prefix);
                parameters.Add("@par_server", serverList[i].Server);
                parameters.Add("@par_port", serverList[i].Port);
                parameters.Add("@par_suffix", serverList[i].Suffix);
                parameters.Add("@par_realm", serverList[i].Realm);
                parameters.Add("@par_user", serverList[i].User);
                parameters.Add("@par_password", serverList[i].Password);
                parameters.Add("@par_enabled", serverList[i].Enabled.ToString());
                string query = "INSERT INTO servers (userID, serverType, serInd, prefix,  server, port, suffix, realm, user, password, enabled) values (@par_userID, @par_serverType, @par_serInd, @par_prefix, @par_server, @par_port, @par_suffix, @par_realm, @par_user, @par_password, @par_enabled);";

                executeCommand(query, parameters);
            }
        }
        
        public void readUserDbData(string userID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", userID);
            string query = "Select ";
            string excludeString = " from users where UserID = @par_UserID;";
            query += "UserID, AppUser, AppPassword, AppPasswordRem, AppEmail, AppCode, UserName, DisplayName, Authorization";
            query += ", Password, UseTCP, UseICE, Custom1, Custom2, Expires" + excludeString;

            DataTable resutlTable = this.executeDataQuery(query, parameters);
            // userData is replaced by an empty UserDef before the row check. If no row matches,
            // callers get empty data and readNoErrors stays unset.
            userData = new UserDef();
            if (resutlTable == null || resutlTable.Rows.Count < 1)
                return;

            try
            {
                userData.UserID = resutlTable.Rows[0][0].ToString();
                userData.AppUser = resutlTable.Rows[0][1].ToString();
                userData.AppPassword = resutlTable.Rows[0][2].ToString();
                // AppPasswordRem and UseICE were written with bool.ToString. Convert.ToBoolean
                // throws on other text, which jumps to the outer catch.
                userData.AppPasswordRem = Convert.ToBoolean(resutlTable.Rows[0][3].ToString());
                userData.AppEmail = resutlTable.Rows[0][4].ToString();
                userData.AppCode = resutlTable.Rows[0][5].ToString();
                userData.UserName = resutlTable.Rows[0][6].ToString();
                userData.DisplayName = resutlTable.Rows[0][7].ToString();
                userData.Authorization = resutlTable.Rows[0][8].ToString();
                userData.Password = resutlTable.Rows[0][9].ToString();
                string transport = resutlTable.Rows[0][10].ToString();
                // TLS is checked first. "TCP" or any value containing "rue" (such as a stored
                // "True") maps to TCP. Anything else, including "False" or an empty value, falls
                // back to UDP.
                if (transport.Contains("TLS"))
                    userData.UseTransport = EnumTransportType.TLS;
                else if (transport.Contains("TCP") || transport.Contains("rue"))
                    userData.UseTransport = EnumTransportType.TCP;
                else
                    userData.UseTransport = EnumTransportType.UDP;
                userData.UseICE = Convert.ToBoolean(resutlTable.Rows[0][11].ToString());
                userData.Custom1 = resutlTable.Rows[0][12].ToString();
                userData.Custom2 = resutlTable.Rows[0][13].ToString();
                try
                {
                    int local;
                    // A non-numeric Expires such as "" or "abc" becomes 60 and does not abort the
                    // read.
                    if (Int32.TryParse(resutlTable.Rows[0][14].ToString(), out local))
                        userData.Expires = local;
                    else
                        userData.Expires = 60;
                }
                catch
                {
                    userData.Expires = 60;
                }

				// One readServers call per type. A type that fails to read is stored as null, not
				// an empty list.
				userData.Server = this.readServers(userID, ESerwerType.stLogin);
                userData.Stun = this.readServers(userID, ESerwerType.stStun);
                userData.Proxy = this.readServers(userID, ESerwerType.stProxy);
                userData.Turn = this.readServers(userID, ESerwerType.stTrun);
                userData.Tunnel = this.readServers(userID, ESerwerType.stTunnel);
                userData.TunnelSip = this.readServers(userID, ESerwerType.stTunnelSip);
            }
            catch
            {
                return;
            }

            // This is reached only when every field and server list was read without an exception.
            // An exception partway leaves userData partly filled and this flag unset.
            userData.readNoErrors = true;
        }


        public void deleteUserFromList(string newUserID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", newUserID);
            string query = "Delete from users where UserID = @par_UserID;";
            executeCommand(query, parameters);

            // The same UserID parameter removes all of that user's server rows, whatever their
            // type.
            query = "Delete from servers where UserID = @par_UserID;";
            executeCommand(query, parameters);
        }
        public void writeUserDbData(UserDef userDataP)
        {
            if (userDataP != null)
            {
                // A null argument keeps the current userData, such as one loaded by readUserDbData
                // or set through UserData.
                userData = userDataP;
            }

            if (userData == null
                || string.IsNullOrEmpty(userData.UserID))
                return;

            // Old rows are deleted first, so a rewrite replaces the user row and all its server
            // rows instead of duplicating them.
            deleteUserFromList(userData.UserID);

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_UserID", userData.UserID);
            parameters.Add("@par_AppUser", userData.AppUser);
            parameters.Add("@par_AppPassword", userData.AppPassword);
            parameters.Add("@par_AppPasswordRem", userData.AppPasswordRem.ToString());
            parameters.Add("@par_AppEmail", userData.AppEmail);
            parameters.Add("@par_AppCode", userData.AppCode);
            parameters.Add("@par_UserName", userData.UserName);
            parameters.Add("@par_DisplayName", userData.DisplayName);
            parameters.Add("@par_Authorization", userData.Authorization);
            parameters.Add("@par_Password", userData.Password);
            parameters.Add("@par_UseTransport", userData.UseTransport.ToString());
            parameters.Add("@par_UseICE", userData.UseICE.ToString());
            // Null Custom values are stored as empty strings.
            parameters.Add("@par_Custom1", userData.Custom1 != null ? userData.Custom1.ToString() : "");
            parameters.Add("@par_Custom2", userData.Custom2 != null ? userData.Custom2.ToString() : "");
            parameters.Add("@par_Expires", userData.Expires.ToString());
            string query = "INSERT INTO users (UserID, AppUser, AppPassword, AppPasswordRem, ";
            query += "AppEmail, AppCode, UserName, DisplayName, Authorization, Password, UseTCP, UseICE, Custom1, Custom2, Expires) values (@par_UserID, @par_AppUser, @par_AppPassword, @par_AppPasswordRem, @par_AppEmail, @par_AppCode, @par_UserName, @par_DisplayName, @par_Authorization, @par_Password, @par_UseTransport, @par_UseICE, @par_Custom1, @par_Custom2, @par_Expires);";
            this.executeCommand(query, parameters);
            // Each list is written under its type. A null list is skipped, so that type has no
            // rows after the delete above.
            writeServers(userData.UserID, ESerwerType.stLogin, userData.Server);
            writeServers(userData.UserID, ESerwerType.stStun, userData.Stun);
            writeServers(userData.UserID, ESerwerType.stProxy, userData.Proxy);
            writeServers(userData.UserID, ESerwerType.stTrun, userData.Turn);
            writeServers(userData.UserID, ESerwerType.stTunnel, userData.Tunnel);
            writeServers(userData.UserID, ESerwerType.stTunnelSip, userData.TunnelSip);
        }
        public void getDbUsersList()
        {
            if (usrsList == null)
                usrsList = new List<string>();
            // The list is cleared before each read, so it never holds stale IDs.
            usrsList.Clear();
            DataTable tmpDataTable = null;
            // If the query returns null, the list stays empty.
            tmpDataTable = this.executeDataQuery("Select UserID from users order by userName DESC");

            if (tmpDataTable != null)
            {
                for (int i = 0; i < tmpDataTable.Rows.Count; i++)
                {
                    usrsList.Add(tmpDataTable.Rows[i][0].ToString());
                }
            }
        }

        // \brief Return number of clients stored in database
        public int getDbUsersListCount()
        {
            // The cache is re-queried on every call, so the count matches the list that
            // getDbUserNameAtInd reads.
            getDbUsersList();
            if (usrsList != null)
                return usrsList.Count;
            return 0;
        }

        public string getDbUserNameAtInd(int userInd)
        {
            // The index must be from 0 to count−1 of the last loaded list; anything else throws
            // ArgumentOutOfRangeException. Before any load the list is null and "" is returned.
            if (usrsList != null)
                return usrsList[userInd];
            return "";
        }
    }
}
