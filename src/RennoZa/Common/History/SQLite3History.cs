/*
 * Stores call, voicemail and recording history as rows of one SQLite table, CallHistory, and loads
 * query results into cached DataTables that callers then read by row index. getInstance hands out
 * a single lazily created object that owns those caches. An update method (an updateHistoryTable
 * overload, differentRemoteTableFor…_update or oneCallTable_update) must run before the matching
 * count or getItemAtInd call, or those return 0 or null. The kind of entry is told apart by the
 * prefix of its callType text: CtCall, CtVoicemail or CtRecord. Some writes reload the threads
 * cache with every row afterwards, replacing any filtered view, while others leave all caches
 * untouched.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using RennoZa.Common.SQLite3;

namespace RennoZa.Common.History
{
    public class SQLite3History : SQLite3Base
    {
        /// <summary>
        /// Created on the first getInstance call and returned on every later call; the constructor
        /// is private, so this is the only way to get an object.
        /// </summary>
        protected static SQLite3History instance;
        /// <summary>
        /// Main cache read by getHistoryCount and by getHistoryItemAtInd for the current-history
        /// table types; every updateHistoryTable overload replaces it, and the empty-list case
        /// clears it.
        /// </summary>
        private static DataTable threads;
        /// <summary>
        /// One row per contact for call entries, filled by differentRemoteTableForCalls_update; it
        /// holds only five columns, not the seventeen of the other caches.
        /// </summary>
        private DataTable differentRemoteTableForCalls;
        /// <summary>
        /// Holds at most the row whose ID matches, filled by oneCallTable_update and read by
        /// getHistoryItemAtInd with httOneItemTable.
        /// </summary>
        private DataTable oneItemTable;
        private DataTable differentRemoteTableForVoicemails;

        private SQLite3History()
        {
           
        }

        public static SQLite3History getInstance()
        {
            if (instance == null)
            {
                instance = new SQLite3History();
            }

            return instance;
        }
        #region Common Methods

        /// <summary>
        /// Run before any other query: every read and write here assumes the CallHistory table
        /// exists.
        /// </summary>
        public void initializeTables()
        {
            executeCommand("Create table if not exists CallHistory (ind INTEGER PRIMARY KEY AUTOINCREMENT, ID TEXT, dateAdded TEXT, dateEdited TEXT, address TEXT, domain TEXT, addressInt TEXT, callType TEXT, duration TEXT, details TEXT, displayName TEXT, contactID TEXT, firstName TEXT, recording TEXT, rec_duration TEXT, rec_is_video TEXT, rec_filename TEXT, custom1 TEXT, custom2 TEXT);");

            // A table created with an older column set lacks rec_filename; it is added and every
            // existing row is set to an empty string.
            if (checkColumnExists("CallHistory", "rec_filename") == false)
            {
                executeCommand("ALTER TABLE CallHistory ADD COLUMN rec_filename TEXT");
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("@par_recFilename", "");
                executeCommand("Update CallHistory SET rec_filename = @par_recFilename;", dict);
            }              
        }

        public void updateHistoryTable()
        {
            // The column order must stay in step with the fixed indices 0 to 16 in
            // getHistoryItemAtInd; this query has no ORDER BY, unlike the filtered overloads.
            threads = executeDataQuery("Select ID, dateAdded, dateEdited, address, domain, addressInt, callType, duration, details, displayName, contactID, firstName, rec_duration, rec_is_video, rec_filename, custom1, custom2 from CallHistory;");
        }

        /// <summary>
        /// Loads the rows whose address equals any non-empty entry of the list, oldest first; an
        /// empty list clears the existing cache instead of querying.
        /// </summary>
        public void updateHistoryTable(List<string> addressList)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (addressList.Count > 0)
            {
                string cmd = "Select ID, dateAdded, dateEdited, address, domain, addressInt, callType, duration, details, displayName, contactID, firstName, rec_duration, rec_is_video, rec_filename, custom1, custom2 from CallHistory";
                cmd += " where ";
                int valuesCounter = 0;
                for (int i = 0; i < addressList.Count; ++i)
                {
                    if (addressList[i].Length > 0)
                    {
                        if ((i != 0) && (valuesCounter > 0))
                        {
                            cmd += " or ";
                        }
                        // Parameter names use the list index, not the counter, so skipped entries
                        // leave gaps but names stay unique; ["a", "", "b"] yields "address =
                        // @par_addr0 or address = @par_addr2".
                        dict.Add("@par_addr" + i.ToString(), addressList[i]);
                        cmd += "address = @par_addr" + i.ToString();

                        valuesCounter++;

                    }
                }
                cmd += " order by dateAdded asc;";

                threads = executeDataQuery(cmd, dict);
            }
            else
            {
                if (threads != null)
                {
                    threads.Clear();
                }
            }
        }
        /// <summary>
        /// Builds a WHERE clause that always ends in "where" or "and", so the type condition below
        /// completes it. Both names given filters on both; only ContactID filters on it; a
        /// DisplayName without ContactID is ignored.
        /// </summary>
        public void updateHistoryTable(string DisplayName, string ContactID, EHistoryTableType tabType)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string cmd = "Select ID, dateAdded, dateEdited, address, domain, addressInt, callType, duration, details, displayName, contactID, firstName, rec_duration, rec_is_video, rec_filename, custom1, custom2 from CallHistory";
            if (!String.IsNullOrEmpty(DisplayName) && !String.IsNullOrEmpty(ContactID))
            {
                dict.Add("@par_displayName", DisplayName);
                dict.Add("@par_contactID", ContactID);
                cmd += " where displayName = @par_displayName and ContactID = @par_contactID and ";
            }
            else if (!String.IsNullOrEmpty(ContactID))
            {
                dict.Add("@par_contactID", ContactID);
                cmd += " where ContactID = @par_contactID and ";
            }
            else
            {
                cmd += " where ";
            }

            // The default case appends "true" so the clause stays valid for table types with no
            // prefix filter. Example: ContactID "c1" with httCurrentVoicemail gives "where
            // ContactID = @par_contactID and CallType like 'CtVoicemail%' order by dateAdded asc".
            switch (tabType)
            {
                case EHistoryTableType.httCurrentHistory:
                    cmd += "CallType like 'CtCall%'";
                    break;                
                case EHistoryTableType.httCurrentVoicemail:
                    cmd += "CallType like 'CtVoicemail%'";
                    break;
                case EHistoryTableType.httCurrentRecordings:
                    cmd += "CallType like 'CtRecord%'";
                    break;
                default:
                    cmd += "true";
                    break;
            }


            cmd += " order by dateAdded asc;";


            threads = executeDataQuery(cmd, dict);
        }

        /// <summary>
        /// Same filters as the overload above, plus a lower bound on dateAdded.
        /// </summary>
        public void updateHistoryTable(string DisplayName, string ContactID, EHistoryTableType tabType, DateTime startTime)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string cmd = "Select ID, dateAdded, dateEdited, address, domain, addressInt, callType, duration, details, displayName, contactID, firstName, rec_duration, rec_is_video, rec_filename, custom1, custom2 from CallHistory";
            if (!String.IsNullOrEmpty(DisplayName) && !String.IsNullOrEmpty(ContactID))
            {
                dict.Add("@par_displayName", DisplayName);
                dict.Add("@par_contactID", ContactID);
                cmd += " where displayName = @par_displayName and ContactID = @par_contactID and ";
            }
            else if (!String.IsNullOrEmpty(ContactID))
            {
                dict.Add("@par_contactID", ContactID);
                cmd += " where ContactID = @par_contactID and ";
            }
            else
            {
                cmd += " where ";
            }
            // dateAdded is a TEXT column, so >= compares the stored text; it is converted with
            // convertDateTimeToSort, the same conversion updateHistoryItem uses when it writes
            // dateAdded.
            dict.Add("@par_added", SQLite3Base.convertDateTimeToSort(startTime));
            cmd += "dateadded >= @par_added and ";
            

            switch (tabType)
            {
                case EHistoryTableType.httCurrentHistory:
                    cmd += "CallType like 'CtCall%'";
                    break;                
                case EHistoryTableType.httCurrentVoicemail:
                    cmd += "CallType like 'CtVoicemail%'";
                    break;
                case EHistoryTableType.httCurrentRecordings:
                    cmd += "CallType like 'CtRecord%'";
                    break;
                default:
                    cmd += "true";
                    break;
            }


            cmd += " order by dateAdded asc;";


            threads = executeDataQuery(cmd, dict);
        }

        public int getHistoryCount()
        {
            if (threads != null)
            {
                return threads.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// Picks the cache by tType, with every other type falling back to threads, then maps the
        /// row by column position into a HistoryDataItem. It returns null if that cache was never
        /// loaded, if ind is out of range, or if any conversion throws, so a single bad field loses
        /// the whole item.
        /// </summary>
        public HistoryDataItem getHistoryItemAtInd(int ind, EHistoryTableType tType)
        {
            DataTable currentTable;
            switch (tType)
            {
                case EHistoryTableType.httDifferentRemoteTableForCalls:
                    currentTable = differentRemoteTableForCalls;
                    break;
                case EHistoryTableType.httDifferentRemoteTableForVoicemails:
                    currentTable = differentRemoteTableForVoicemails;
                    break;
                case EHistoryTableType.httOneItemTable:
                    currentTable = oneItemTable;
                    break;
                default:
                    currentTable = threads;
                    break;
            }

            if (currentTable == null)
            {
                return null;
            }
            if ((ind < 0) || (ind >= currentTable.Rows.Count))
            {
                return null;
            }



            try
            {
                HistoryDataItem hdi = new HistoryDataItem();
                hdi.Id = currentTable.Rows[ind].ItemArray[0].ToString();
                hdi.DateAdded = SQLite3Base.decodeToDateTime(currentTable.Rows[ind].ItemArray[1].ToString());
                hdi.DateEdited = SQLite3Base.decodeToDateTime(currentTable.Rows[ind].ItemArray[2].ToString());
                hdi.Address = currentTable.Rows[ind].ItemArray[3].ToString();
                hdi.Domain = currentTable.Rows[ind].ItemArray[4].ToString();
                // Convert.ToBoolean accepts the "True"/"False" text that updateHistoryItem writes
                // with bool.ToString.
                hdi.AddressInt = Convert.ToBoolean(currentTable.Rows[ind].ItemArray[5].ToString());
                // Enum.Parse throws if the stored text is not a CallTypeE name, and the outer
                // catch then returns null.
                hdi.CallType = (CallTypeE)Enum.Parse(typeof(CallTypeE), currentTable.Rows[ind].ItemArray[6].ToString());
                hdi.Duration = SQLite3Base.TimeSpanFromString(currentTable.Rows[ind].ItemArray[7].ToString());
                hdi.Details = currentTable.Rows[ind].ItemArray[8].ToString();
                string temp = currentTable.Rows[ind].ItemArray[9].ToString();
                hdi.DisplayName = temp;
                temp = currentTable.Rows[ind].ItemArray[10].ToString();
                hdi.ContactID = temp;
                temp = currentTable.Rows[ind].ItemArray[11].ToString();
                hdi.FirstName = temp;
                // Inverse of updateHistoryItem, which stores Ticks / 1000. Example: 10 s is
                // 100,000,000 ticks, stored as "100000", and read back as 100000 × 1000 ticks.
                // Empty or non-numeric text gives a zero span instead of dropping the item.
                try
                {
                    temp = currentTable.Rows[ind].ItemArray[12].ToString();
                    long templ = Convert.ToInt64(temp) * 1000;
                    hdi.RecDuration = new TimeSpan((templ));
                }
                catch
                {
                    hdi.RecDuration = new TimeSpan(0);
                }
                hdi.RecIsVideo = Convert.ToBoolean(currentTable.Rows[ind].ItemArray[13].ToString());
                hdi.RecFilename = currentTable.Rows[ind].ItemArray[14].ToString();
                temp = currentTable.Rows[ind].ItemArray[15].ToString();
                hdi.Custom1 = temp;
                temp = currentTable.Rows[ind].ItemArray[16].ToString();
                hdi.Custom2 = temp;
                return hdi;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// After deleting by ID, the call with no arguments reloads every row, so a filtered or
        /// ordered threads view is replaced.
        /// </summary>
        public void deleteHistoryItem(HistoryDataItem hdi)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_ID", hdi.Id);

            string cmd = "DELETE FROM CallHistory where ID = @par_ID;";

            executeCommand(cmd, dict);
            updateHistoryTable();
        }        

        /// <summary>
        /// Matches callType exactly, not by prefix, so only rows of that one enum name are removed.
        /// </summary>
        public void deleteFilteredHistoryItems(CallTypeE callType)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_callType", callType.ToString());

            string cmd = "DELETE FROM CallHistory where callType = @par_callType;";

            executeCommand(cmd, dict);
            updateHistoryTable();
        }

        /// <summary>
        /// Removes only call-type rows for the contact and does not refresh any cache; voicemails
        /// go through deleteVoicemailsWithContact.
        /// </summary>
        public void deleteHistoryWithContact(string contactID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_contactID", contactID);

            string cmd = "DELETE FROM CallHistory where (contactID = @par_contactID and callType like 'CtCall%');";

            executeCommand(cmd, dict);
        }
        public void deleteVoicemailsWithContact(string contactID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_contactID", contactID);

            string cmd = "DELETE FROM CallHistory where (contactID = @par_contactID and callType like 'CtVoicemail%');";

            executeCommand(cmd, dict);
        }

        
        /// <summary>
        /// Inserts or updates by ID. A missing row gets a skeleton insert of ID and dateAdded and
        /// then falls through to the full UPDATE. An existing row whose stored dateEdited text
        /// equals the item's is left as is, so callers must change DateEdited for edits to be
        /// saved. The UPDATE never changes dateAdded.
        /// </summary>
        public void updateHistoryItem(HistoryDataItem hdi)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_ID", hdi.Id);

            string cmd = "SELECT dateEdited FROM CallHistory WHERE ID = @par_ID;";

            DataTable dt = executeDataQuery(cmd, dict);

            string dateEdited = SQLite3Base.convertDateTimeToSort(hdi.DateEdited);

            dict.Add("@par_edited", dateEdited);
            dict.Add("@par_added", SQLite3Base.convertDateTimeToSort(hdi.DateAdded));

            if ((dt != null) && (dt.Rows.Count == 0))
            {

                string dateAdded = SQLite3Base.convertDateTimeToSort(hdi.DateAdded);

                cmd = "INSERT INTO CallHistory (ID, dateAdded) VALUES (@par_ID, @par_added);";

                executeCommand(cmd, dict);
            }
            else if (dateEdited.Equals(dt.Rows[0].ItemArray[0].ToString()))
            {
                return;
            }
            dict.Add("@par_address", hdi.Address);
            dict.Add("@par_domain", hdi.Domain);
            dict.Add("@par_addressInt", hdi.AddressInt.ToString());
            dict.Add("@par_callType", hdi.CallType.ToString());
            dict.Add("@par_duration", SQLite3Base.TimeSpanToString(hdi.Duration));
            dict.Add("@par_details", hdi.Details);
            dict.Add("@par_displayname", hdi.DisplayName);
            dict.Add("@par_contactID", hdi.ContactID);
            dict.Add("@par_firstName", hdi.FirstName);
            // Stored in units of 1000 ticks, matching the × 1000 applied when getHistoryItemAtInd
            // reads the value back.
            dict.Add("@par_rec_duration", ((int)(hdi.RecDuration.Ticks / 1000)).ToString());
            dict.Add("@par_rec_is_video", hdi.RecIsVideo.ToString());
            dict.Add("@par_recFilename", hdi.RecFilename);
            dict.Add("@par_custom1", hdi.Custom1);
            dict.Add("@par_custom2", hdi.Custom2);            

            cmd = "UPDATE CallHistory SET dateEdited = @par_edited, address = @par_address, domain = @par_domain, addressInt = @par_addressInt, callType = @par_callType, duration = @par_duration, details = @par_details, displayname = @par_displayname, contactID = @par_contactID, firstName = @par_firstName, rec_duration = @par_rec_duration, rec_is_video = @par_rec_is_video, rec_filename = @par_recFilename, custom1 = @par_custom1, custom2 = @par_custom2 where ID = @par_ID;";

            executeCommand(cmd, dict);
            // Reloads the whole, unfiltered threads cache after writing.
            updateHistoryTable();
        }
        #endregion
        #region Different Remote Table Threads
        /// <summary>
        /// Groups call rows by contactID. With a single max() aggregate, SQLite takes the bare
        /// columns (ID, displayName, calltype) from the row holding the latest dateAdded, so each
        /// row shows a contact's newest call. No ORDER BY is given.
        /// </summary>
        public void differentRemoteTableForCalls_update()
        {
            differentRemoteTableForCalls = executeDataQuery("SELECT ID, max(dateAdded), contactID, displayName, calltype from callHistory where (callType like 'CtCall%') group by contactID;");
        }

        public int differentRemoteTableForCalls_getCount()
        {
            if (differentRemoteTableForCalls != null)
            {
                return differentRemoteTableForCalls.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns null for an index out of range or an unloaded cache; Enum.Parse is not guarded
        /// here, so an unknown callType name throws to the caller.
        /// </summary>
        public HistoryDataItemGroup differentRemoteTableForCalls_getItemAtInd(int ind)
        {
            if ((ind >= 0) && (differentRemoteTableForCalls != null) && (ind < differentRemoteTableForCalls.Rows.Count))
            {
                return new HistoryDataItemGroup()
                {
                    ID = differentRemoteTableForCalls.Rows[ind].ItemArray[0].ToString(),
                    DateAdded = SQLite3Base.decodeToDateTime(differentRemoteTableForCalls.Rows[ind].ItemArray[1].ToString()),
                    ContactID = differentRemoteTableForCalls.Rows[ind].ItemArray[2].ToString(),
                    DisplayName = differentRemoteTableForCalls.Rows[ind].ItemArray[3].ToString(),
                    CallType = (CallTypeE)Enum.Parse(typeof(CallTypeE), differentRemoteTableForCalls.Rows[ind].ItemArray[4].ToString())
                };
            }
            return null;
        }

        /// <summary>
        /// Uses the same 17-column order as updateHistoryTable, so the row is read with
        /// getHistoryItemAtInd(0, httOneItemTable).
        /// </summary>
        public void oneCallTable_update(string callHistoryId)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_ID", callHistoryId);
            string cmd = "select ID, dateAdded, dateEdited, address, domain, addressInt, callType, duration, details, displayName, contactID, firstName, rec_duration, rec_is_video, rec_filename, custom1, custom2 from callhistory where id = @par_ID;";
            oneItemTable = executeDataQuery(cmd, dict);
        }


        /// <summary>
        /// Counts contacts, not calls: GROUP BY contactID makes three missed calls from one contact
        /// since startTime count as one. Only the exact type CtCallMissed is matched, and a null
        /// query result gives 0.
        /// </summary>
        public int getNewThreadsCount(DateTime startTime)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_status", "CtCallMissed");
            dict.Add("@par_date", SQLite3Base.convertDateTimeToSort(startTime));
            string cmd = "Select ID from CallHistory where callType = @par_status and dateAdded >= @par_date GROUP BY contactID;";
            DataTable notifications = executeDataQuery(cmd, dict);
            if (notifications == null)
            {
                return 0;
            }
            return notifications.Rows.Count;
        }
        #endregion
        #region Different Remote Table Voicemails
        /// <summary>
        /// Same grouping as differentRemoteTableForCalls_update, applied to voicemail rows.
        /// </summary>
        public void differentRemoteTableForVoicemail_update()
        {
            differentRemoteTableForVoicemails = executeDataQuery("SELECT ID, max(dateAdded), contactID, displayName, calltype from callHistory where (callType like 'CtVoicemail%') group by contactID;");
        }

        public int differentRemoteTableForVoicemail_getCount()
        {
            if (differentRemoteTableForVoicemails != null)
            {
                return differentRemoteTableForVoicemails.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// Deletes whatever row has this ID, whatever its callType; a null or empty ID is ignored.
        /// No cache is refreshed.
        /// </summary>
        public void removeVoicemailHistoryOne(string itemID)
        {
            if (String.IsNullOrEmpty(itemID))
            {
                return;
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_ID", itemID);

            string cmd = "delete from callHistory where id = @par_ID;";

            executeCommand(cmd, dict);
        }

        /// <summary>
        /// Removes every row whose callType starts with CtVoicemai and does not touch the caches.
        /// </summary>
        public void removeVoicemailHistoryAll()
        {
            executeCommand("delete from callHistory where callType like 'CtVoicemai%';");                  
        }
        public HistoryDataItemGroup differentRemoteTableForVoicemail_getItemAtInd(int ind)
        {
            if ((ind >= 0) && (differentRemoteTableForVoicemails != null) && (ind < differentRemoteTableForVoicemails.Rows.Count))
            {
                return new HistoryDataItemGroup()
                {
                    ID = differentRemoteTableForVoicemails.Rows[ind].ItemArray[0].ToString(),
                    DateAdded = SQLite3Base.decodeToDateTime(differentRemoteTableForVoicemails.Rows[ind].ItemArray[1].ToString()),
                    ContactID = differentRemoteTableForVoicemails.Rows[ind].ItemArray[2].ToString(),
                    DisplayName = differentRemoteTableForVoicemails.Rows[ind].ItemArray[3].ToString(),
                    CallType = (CallTypeE)Enum.Parse(typeof(CallTypeE), differentRemoteTableForVoicemails.Rows[ind].ItemArray[4].ToString())
                };
            }
            return null;
        }
        #endregion
        #region Thread/ContacID in History Link
        /// <summary>
        /// Re-links only call rows that match both the old ID and the display name; the int is
        /// whatever executeCommand returns.
        /// </summary>
        public int changeHistoryContactID(string displayName, string oldID, string newID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_oldID", oldID);
            dict.Add("@par_newID", newID);
            dict.Add("@par_displayName", displayName);

            string cmd = "UPDATE callHistory SET contactId = @par_newID WHERE contactId = @par_oldID and displayName = @par_displayName and callType like 'CtCall%';";
            return executeCommand(cmd, dict);
        }
        public int changeVoicemailContactID(string displayName, string oldID, string newID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_oldID", oldID);
            dict.Add("@par_newID", newID);
            dict.Add("@par_displayName", displayName);

            string cmd = "UPDATE callHistory SET contactId = @par_newID WHERE contactId = @par_oldID and displayName = @par_displayName and callType like 'CtVoicemai%';";
            return executeCommand(cmd, dict);
        }
        /// <summary>
        /// Renames only call rows of this contact that still carry the old display name.
        /// </summary>
        public int changeHistoryContactDisplayName(string contactID, string oldDisplayName, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_oldDisplayName", oldDisplayName);
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID and displayName = @par_oldDisplayName and callType like 'CtCall%';";
            return executeCommand(cmd, dict);
        }
        public int changeVoicemailContactDisplayName(string contactID, string oldDisplayName, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_oldDisplayName", oldDisplayName);
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID and displayName = @par_oldDisplayName and callType like 'CtVoicemai%';";
            return executeCommand(cmd, dict);
        }
        /// <summary>
        /// Renames every call row of the contact, whatever its current display name.
        /// </summary>
        public int changeHistoryContactDisplayName(string contactID, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID and callType like 'CtCall%';";
            return executeCommand(cmd, dict);
        }
        public int changeVoicemailContactDisplayName(string contactID, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID and callType like 'CtVoicemai%';";
            return executeCommand(cmd, dict);
        }
        /// <summary>
        /// The address is wrapped in % for LIKE, so "123" also matches "41234". Only rows whose
        /// contactID contains "unknown", such as those written by changeHistoryContactIDtoUnknown,
        /// are re-linked and renamed.
        /// </summary>
        public int changeHistoryContactIDformUnknown(string address, string newID, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_address", "%" + address + "%");
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_newID", newID);

            string cmd = "UPDATE callHistory SET contactId = @par_newID, displayname = @par_newDisplayName WHERE address like @par_address and contactID like '%unknown%' and callType like 'CtCall%';";
            return executeCommand(cmd, dict);
        }
        public int changeVoicemailContactIDformUnknown(string address, string newID, string newDisplayName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_address", "%" + address + "%");
            dict.Add("@par_newDisplayName", newDisplayName);
            dict.Add("@par_newID", newID);

            string cmd = "UPDATE callHistory SET contactId = @par_newID, displayname = @par_newDisplayName WHERE address like @par_address and contactID like '%unknown%' and callType like 'CtVoicemai%';";
            return executeCommand(cmd, dict);
        }
        /// <summary>
        /// Detaches call rows from a contact by setting contactID to "unknown" joined with each
        /// row's own address, e.g. address "555" becomes "unknown555". The formUnknown methods
        /// later match that text through '%unknown%'.
        /// </summary>
        public int changeHistoryContactIDtoUnknown(string contactID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory set contactid = 'unknown' || address where contactid = @par_contactID and callType like 'CtCall%';";
            return executeCommand(cmd, dict);
        }
        public int changeVoicemailContactIDtoUnknown(string contactID)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("@par_contactID", contactID);

            string cmd = "UPDATE callHistory set contactid = 'unknown' || address where contactid = @par_contactID and callType like 'CtVoicemai%';";
            return executeCommand(cmd, dict);
        }

        #endregion
    }
}
