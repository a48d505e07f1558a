using System;
using System.Collections.Generic;
using System.Data;

using RennoZa.Common.SQLite3;


namespace RennoZa.App
{
    public class SQLite3UserAppData : SQLite3Base
    {
        protected static SQLite3UserAppData instance = null;

        public DataTable userDataTable;

        private SQLite3UserAppData()
        {
        }

        public static SQLite3UserAppData getInstance()
        {
            if (instance == null)
            {
                instance = new SQLite3UserAppData();
            }

            return instance;
        }

		public void initializeTables()
		{
			executeCommand("create table if not exists appData " +
							"(Ind INTEGER PRIMARY KEY AUTOINCREMENT, " +
							"Key TEXT, " +
							"Value TEXT);");
		}

        public void UpdateAppDataField(string Key, string Value)
        {
			if (String.IsNullOrEmpty(Key))
				return;

			if (Value == null)
				Value = "";

			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("@par_key", Key);
			string cmnd_str = "select * from appData where Key = @par_key;";

			DataTable findDataTbl = executeDataQuery(cmnd_str, parameters);

			parameters.Add("@par_value", Value);

			if (findDataTbl == null || findDataTbl.Rows.Count == 0)
				cmnd_str = "INSERT INTO appData (Key, Value) VALUES (@par_key, @par_value);";
			else
				cmnd_str = "UPDATE appData SET Value=@par_value WHERE Key = @par_key;";

			executeCommand(cmnd_str, parameters);
		}


        public string getAppDataField(string Key)
        {
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("@par_key", Key);

			string cmnd_str = "Select Value from appData where Key = @par_key;";
			DataTable dataTbl = executeDataQuery(cmnd_str, parameters);

			if (dataTbl.Rows.Count > 0)
			{
				string retVal = dataTbl.Rows[0].ItemArray[0].ToString();
				if (String.IsNullOrEmpty(retVal))
					return "";
				else
					return retVal;
			}
			else
				return "";
        }


		public void testData()
		{
		}
    }
}
