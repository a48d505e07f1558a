namespace RennoZa.Common.SQLite3
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Data;
    using System.Data.SQLite;

    #endregion



    public class SQLite3Base
    {
        #region Attributes (9)

        private bool init = false;
        private bool newDB=false;
        private SQLiteConnection m_dbConnection;
        private SQLiteCommand sqlite_cmd;
        private SQLiteTransaction tran;
        private string dbFileName = "";

        private static int dbVer = 1;

        #endregion Attributes

        #region properties 

        public bool IsNewDB
        { get { return this.newDB; } }
            
        #endregion properties



        #region Constructors (2)

        public SQLite3Base()
        {
        }

        public SQLite3Base(string newFileName)
            : this()
        {
            if (sqlite_cmd != null)
                sqlite_cmd.Connection = m_dbConnection;
            
            setFile(newFileName);
        }

        #endregion Constructors


        #region Members (29)

        public void setFile(String newDbFileName)
        {
            this.dbFileName = newDbFileName;
        }


        public String getDBfile()
        {
            return this.dbFileName;
        }


        // Initialize database
        public void Initialize()
        {
            lock (this)
            {
                if (!File.Exists(dbFileName))
                {
                    this.newDB = true;
                }

                String key="YOUR_DB_PASSWORD";
                String secString = "System.Security.SecureString";

                if (this.newDB==false)
                {
                    try
                    {                        
                        String db_connection_string_new = "Data Source = " + dbFileName +
                          "; Version = 3; Password = " + secString + ";";
                        
                        SQLiteConnection m_dbConnectionNew = new SQLiteConnection(db_connection_string_new);
                        m_dbConnectionNew.Open();
                        m_dbConnectionNew.ChangePassword(key);
                        m_dbConnectionNew.Close();
                    }
                    catch (Exception esc)
                    {}
                }

                String db_connection_string = "Data Source = " + dbFileName +
                     "; Version = 3; Password = " + key + ";";

                m_dbConnection = new SQLiteConnection(db_connection_string);

                // Create the command object
                sqlite_cmd = new SQLiteCommand(m_dbConnection);
                // Open and close the connection for the first time. This is to ensure the connection can be opened and also
                // creates the User file or thge DB will be 0 bytes
                if (m_dbConnection != null)
                {
                    init = true;
                    
                    m_dbConnection.Open();
                    m_dbConnection.Close();

                    

                }
            }

            checkTable();
        }

        public void BeginTransaction()
        {
            lock (this)
            {
                try
                {
                    m_dbConnection.Open();
                    tran = sqlite_cmd.Transaction = m_dbConnection.BeginTransaction();
                }
                catch
                {
                    m_dbConnection.Close();
                    sqlite_cmd.Transaction = tran = null;
                }
            }
        }

        public void Commit()
        {
            lock (this)
            {
                try
                {
                    tran.Commit();
                }
                catch 
                {
                }
                sqlite_cmd.Transaction = tran = null;
                m_dbConnection.Close();
            }
        }

        #region checkTable (1)
        private void checkTable()
        {
            String sql = "";

            int dbVersion=dbVer;
            if (checkTableExists("dbver"))
            {
                sql = "Select ver from dbver;";

                DataTable dt = executeDataQuery(sql);

                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    String val = dt.Rows[0].ItemArray[0].ToString();
                    try
                    {
                        dbVersion = Convert.ToInt32(val);
                    }
                    catch
                    { }
                }                
            }
            else
            {
                createDBver();
            }

            if(dbVersion<dbVer)
            {
                sql="SELECT name FROM sqlite_master";
                DataTable dtt=executeDataQuery(sql);

                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    sql="DROP TABLE "+dtt.Rows[i].ItemArray[0].ToString()+";";
                    executeCommand(sql);
                }

                createDBver();
            }

        }

        private void createDBver()
        {
            String sql;

            Dictionary<String, String> dictionary = new Dictionary<String, String>();
            dictionary.Add("@par_Ver", dbVer.ToString());

            sql = "create table dbver (Ind INTEGER PRIMARY KEY AUTOINCREMENT, ver TEXT);";
            executeCommand(sql);

            sql = "insert INTO dbver (ver) values (@par_Ver);";
            executeCommand(sql, dictionary);
        }

        #endregion checkTable
        #region checkColumnExists (1)

        public bool checkColumnExists(String tableName, string columnName)
        {
            m_dbConnection.Open();

            DataTable tbl = m_dbConnection.GetSchema("Columns");
            m_dbConnection.Close();

            return (tbl.Select("COLUMN_NAME='" + columnName + "' AND TABLE_NAME='" + tableName + "'").Length != 0);
        }

        #endregion checkColumnExists
        #region Deinitialize (1)

        public void Deinitialize()
        {
            if (init)
                init = false;
        }

        #endregion Deinitialize
        #region checkTableExists (1)

        public bool checkTableExists(String tableName)
        {
            String sql = "SELECT name FROM sqlite_master WHERE name = @par_Name;";

            Dictionary<String, String> dictionary = new Dictionary<String, String>();
            dictionary.Add("@par_Name", tableName);
            
            DataTable dtt = executeDataQuery(sql, dictionary);

            if (dtt != null && dtt.Rows.Count > 0)
                return true;

            return false;
        }

        #endregion checkTableExists
        #region executeCommand (2)

        public bool executeCommand(String command)
        {
            lock (this)
            {
                if (tran == null)
                     m_dbConnection.Open();

                #region preparation

                sqlite_cmd.CommandText = command;

                if (sqlite_cmd.Connection == null)
                    sqlite_cmd.Connection = m_dbConnection;

                // Clear out previous parameters
                sqlite_cmd.Parameters.Clear();

                #endregion preparation

                try
                {
                    sqlite_cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {

                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeCommand(String)");
                    return false;
                }
                if (tran == null)
                    m_dbConnection.Close();

                return true;
            }
        }

        public int executeCommand(String command, Dictionary<String, String> pars)
        {
            if (init == false)
                return -1;

            lock (this)
            {
                int count = -1;

                if (tran == null)
                    m_dbConnection.Open();

                #region preparation

                sqlite_cmd.CommandText = command;

                if (sqlite_cmd.Connection == null)
                    sqlite_cmd.Connection = m_dbConnection;

                // Clear out previous parameters
                sqlite_cmd.Parameters.Clear();
                foreach (var p in pars)
                {
                    sqlite_cmd.Parameters.Add(new SQLiteParameter(p.Key, p.Value));
                }

                #endregion preparation

                try
                {
                    count = sqlite_cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {

                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeCommand(String, Dictionary<String, String>)");
                    return -1;
                }
                if (tran == null)
                {
                    m_dbConnection.Close();
                    return count;
                }
                return count;
            }
            return -1;
        }

        #endregion executeCommand
        #region executeDataQuery (2)

        public DataTable executeDataQuery(String command)
        {
            lock (this)
            {
                if (tran == null)
                    m_dbConnection.Open();
                #region preparation

                sqlite_cmd.CommandText = command;

                if (sqlite_cmd.Connection == null)
                    sqlite_cmd.Connection = m_dbConnection;

                // Clear out previous parameters
                sqlite_cmd.Parameters.Clear();

                #endregion preparation

                SQLiteDataAdapter sda;

                try
                {
                    sda = new SQLiteDataAdapter(sqlite_cmd);
                }
                catch (Exception e)
                {

                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeDataQuery(String)");
                    return null;
                }

                DataSet ds = new DataSet();
                try
                {
                    sda.Fill(ds);
                }
                catch
                {
                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeDataQuery(String)");
                    return null;
                }

                DataTable dt = ds.Tables[0];
                if (tran == null)
                    m_dbConnection.Close();
                return dt;
            }

        }

        public DataTable executeDataQuery(String command, Dictionary<String, String> pars)
        {
            lock (this)
            {
                if (tran == null)
                    m_dbConnection.Open();
                #region preparation

                sqlite_cmd.CommandText = command;

                if (sqlite_cmd.Connection == null)
                    sqlite_cmd.Connection = m_dbConnection;

                // Clear out previous parameters
                sqlite_cmd.Parameters.Clear();
                foreach (var p in pars)
                {
                    sqlite_cmd.Parameters.Add(new SQLiteParameter(p.Key, p.Value));
                }

                #endregion preparation

                SQLiteDataAdapter sda;

                try
                {
                    sda = new SQLiteDataAdapter(sqlite_cmd);
                }
                catch (Exception e)
                {

                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeDataQuery(String, Dictionary<String, String>)");
                    return null;
                }

                DataSet ds = new DataSet();
                try
                {
                    sda.Fill(ds);
                }
                catch
                {
                    if (tran == null)
                        m_dbConnection.Close();

                    Console.WriteLine("!!!executeDataQuery(String, Dictionary<String, String>)");
                    return null;
                }

                DataTable dt = ds.Tables[0];
                if (tran == null)
                    m_dbConnection.Close();
                return dt;
            }

        }

        #endregion executeDataQuery
        #region convertDateTimeToSort (1)

        public static String convertDateTimeToSort(DateTime dt)
        {
            String d1, d2;


            d1 = dt.Year.ToString();
            while (d1.Length < 4)
                d1 = "0" + d1;

            d2 = dt.Month.ToString();
            if (dt.Month < 10)
                d2 = "0" + d2;
            d1 += d2;

            d2 = dt.Day.ToString();
            if (dt.Day < 10)
                d2 = "0" + d2;
            d1 += d2;

            d2 = dt.Hour.ToString();
            if (dt.Hour < 10)
                d2 = "0" + d2;
            d1 += d2;

            d2 = dt.Minute.ToString();
            if (dt.Minute < 10)
                d2 = "0" + d2;
            d1 += d2;

            d2 = dt.Second.ToString();
            if (dt.Second < 10)
                d2 = "0" + d2;
            d1 += d2;

            return (d1);
        }
        #endregion convertDateTimeToSort
        #region decodeToDateTime (1)

        public static DateTime decodeToDateTime(String inp)
        {
            DateTime dt;
            if (!String.IsNullOrEmpty(inp))
            {

                try
                {
                    dt = new DateTime(
                    Convert.ToInt32(inp.Substring(0, 4)),
                    Convert.ToInt32(inp.Substring(4, 2)),
                    Convert.ToInt32(inp.Substring(6, 2)),
                    Convert.ToInt32(inp.Substring(8, 2)),
                    Convert.ToInt32(inp.Substring(10, 2)),
                    Convert.ToInt32(inp.Substring(12, 2))
                    );
                }
                catch
                {
                    dt = DateTime.Now;
                }

            }
            else
                return DateTime.Now;

            return dt;
        }
        #endregion decodeToDateTime

        #region convertToDateTime (2)

        public static String convertToDateTime(DateTime dt)
        {
            String d1 = dt.ToString();

            return (d1);
        }

        public static String convertToDateTime(String inp)
        {
            DateTime dt = decodeToDateTime(inp);
            return convertToDateTime(dt);
        }


        #endregion convertToDateTime
        #region TimeSpanFromString (1)

        public static TimeSpan TimeSpanFromString(String value)
        {
            try
            {
                return new TimeSpan(10000000 * (long)Math.Round(Convert.ToInt64(value) / 10000000.0));
            }
            catch (Exception)
            {
                return new TimeSpan(0);
            }
        }
        #endregion
        #region TimeSpanToString (1)

        public static string TimeSpanToString(TimeSpan value)
        {
            try
            {
                return value.Ticks.ToString();
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }
        #endregion
        #region combine (3)

        public static String combineStringsComma(List<String> li, bool useQuote = false)
        {
            String cond = "";
            for (int i = 0; i < li.Count; i++)
            {
                cond += (useQuote ? "'" : "") + li[i] + (useQuote ? "'" : "");

                if (i < li.Count - 1)
                    cond += ", ";
            }
            return cond;
        }

        public static String combineTwoStringsComma(List<String> li1, List<String> li2, String joinChar, bool useQuote1, bool useQuote2)
        {
            String cond = "";
            for (int i = 0; i < li1.Count; i++)
            {
                cond += (useQuote1 ? "'" : "") + li1[i] + (useQuote1 ? "'" : "") + " " + joinChar + (useQuote2 ? "'" : "") + li2[i] + (useQuote2 ? "'" : "");
                if (i < li1.Count - 1)
                    cond += ", ";
            }
            return cond;
        }

        public static String combineTwoStringsComma(List<String> li1, String li2, String joinChar, bool useQuote1, bool useQuote2)
        {
            String cond = "";
            for (int i = 0; i < li1.Count; i++)
            {
                cond += (useQuote1 ? "'" : "") + li1[i] + (useQuote1 ? "'" : "") + " " + joinChar + (useQuote2 ? "'" : "") + li2 + (useQuote2 ? "'" : "");
                if (i < li1.Count - 1)
                    cond += ", ";
            }
            return cond;
        }

        public static String combineDictionaryComma(Dictionary<String, String> li1, String joinChar, bool useQuote1, bool useQuote2)
        {
            String cond = "";

            foreach (var k in li1)
            {
                cond += (useQuote1 ? "'" : "") + k.Key + (useQuote1 ? "'" : "") + " " + joinChar + (useQuote2 ? "'" : "") + k.Value + (useQuote2 ? "'" : "");
                cond += ", ";
            }

            if (cond.Count() >= 2)
                cond = cond.Substring(0, cond.Count() - 2);
            return cond;
        }

        #endregion



        #endregion Members
    }
}
