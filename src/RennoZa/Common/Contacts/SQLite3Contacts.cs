/*
 * Stores contact-book data in an SQLite file and keeps in-memory DataTable copies of the groups,
 * contacts, phones, profiles and blocked entries for index-based reads. Writes go through
 * parameterised SQL via executeCommand. Each write then reloads the matching cached table with its
 * update…Table method, so reads by index reflect the last reload rather than the live file. A
 * Contact is assembled from the cached Contacts row plus fresh ContactPhones and ContactProfiles
 * queries. Saving one deletes and re-inserts its phones and profiles. Booleans, numbers, enums and
 * dates are all kept as text and converted back on read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SipEngine;
using log4net;
using System.Data;
using System.Data.SQLite;
using RennoZa.Common.SQLite3;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// All five cached tables are static, so every instance, including the one from getInstance and
    /// any created with a file name, reads and replaces the same cached data.
    /// </summary>
    public class SQLite3Contacts : SQLite3Base
    {
        /// <summary>
        /// Shared instance handed out by getInstance; the file-name constructor does not assign it.
        /// </summary>
        protected static SQLite3Contacts instance = null;

        /// <summary>
        /// Cached Groups rows in dateAdded order, with the row whose ID is "Buddy" moved to index 0
        /// by updateGroupsTable.
        /// </summary>
        private static DataTable tableGroups;
        /// <summary>
        /// Cached Contacts rows ordered by firstName without case, so contact indices follow that
        /// order and change after each reload.
        /// </summary>
        private static DataTable tableContacts;
        /// <summary>
        /// Phones of the contact queried most recently by updateContactPhones; getContactAtInd
        /// overwrites it for each contact it builds.
        /// </summary>
        private static DataTable tablePhones;
        /// <summary>
        /// Profiles of the contact queried most recently by updateContactProfiles; it is
        /// overwritten in the same way as tablePhones.
        /// </summary>
        private static DataTable tableProfiles;
        /// <summary>
        /// Cached blockedContacts rows in timeSort order, reloaded after each add, delete or
        /// modify.
        /// </summary>
        private static DataTable tableBlocked;

        /// <summary>
        /// The private constructor leaves the database file unset; getInstance uses it, so a file
        /// must be set on that instance before queries run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SQLite3Contacts()
        {
        }

        /// <summary>
        /// Builds an instance bound to the given database file through SQLite3Base.setFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLite3Contacts(string newFileName) : this()     // constructor
        {
            setFile(newFileName);
        }

        /// <summary>
        /// Lazily creates the shared instance on the first call and returns that same object on
        /// later calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SQLite3Contacts getInstance()
        {
            if (instance == null)
            {
                instance = new SQLite3Contacts();
            }
            return instance;
        }

        /// <summary>
        /// Every statement uses "if not exists", so calling this on an existing database leaves its
        /// tables and rows untouched. Every column except the autoincrement ind is TEXT. That is
        /// why the rest of the class converts values to strings before writing and parses them back
        /// after reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void initializeTables()
        {
            executeCommand("create table if not exists Contacts (ind INTEGER PRIMARY KEY AUTOINCREMENT, ID TEXT, dateAdded TEXT, dateEdited TEXT, synchronized TEXT, deleted TEXT, ignored TEXT, firstName TEXT, lastName TEXT, groupID TEXT, rank TEXT, username TEXT, displayName TEXT, statusLine TEXT, custom1 TEXT, custom2 TEXT);");
            executeCommand("create table if not exists Groups (ind INTEGER PRIMARY KEY AUTOINCREMENT, ID TEXT, dateAdded TEXT, dateEdited TEXT, synchronized TEXT, deleted TEXT, ignored TEXT, firstName TEXT, type TEXT, custom1 TEXT, custom2 TEXT);");
            executeCommand("create table if not exists ContactPhones (ind INTEGER PRIMARY KEY AUTOINCREMENT, dateAdded TEXT, dateEdited TEXT, contactID TEXT, rank TEXT, name TEXT, phoneType TEXT, number TEXT, canSMS TEXT, canVideo TEXT, pricing TEXT, custom1 TEXT, custom2 TEXT, isPrimary TEXT);");
            executeCommand("create table if not exists ContactProfiles (ind INTEGER PRIMARY KEY AUTOINCREMENT, dateAdded TEXT, dateEdited TEXT, contactID TEXT, rank TEXT, name TEXT, country TEXT, city TEXT, countryCode TEXT, email TEXT, firstName TEXT, lastName TEXT, login TEXT, type TEXT, value TEXT, phoneType TEXT, custom1 TEXT, custom2 TEXT, isPrimary TEXT);");
            executeCommand("create table if not exists ContactStatuses (ind INTEGER PRIMARY KEY AUTOINCREMENT, contactID TEXT, statusLine TEXT, statusLineTime TEXT, avatarLC TEXT, avatarPath TEXT);");
            // ContactStatuses and blockedContacts have no cached DataTable of their own
            // counterpart for statuses; status reads query the file each time.
            executeCommand("create table if not exists blockedContacts (ind INTEGER PRIMARY KEY AUTOINCREMENT, timeSort TEXT, ID TEXT, blockIM TEXT, blockCalls TEXT);");
        }

        /*
         * GROUPS
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected int findGroupInd(string id)
        {
            // A null cache means updateGroupsTable has not run yet, so no group can be located.
            if (tableGroups == null)
            {
                return (-1);
            }
            // Column 0 of the cached groups table is ID, per the select in updateGroupsTable, so
            // this matches on group ID.
            for (int i = 0; i < getGroupsCount(); i++)
            {
                if (tableGroups.Rows[i][0].ToString() == id)
                {
                    return i;
                }
            }
            return (-1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateGroupsTable()
        {
            // Column order here defines the ItemArray positions that getGroupAtInd reads, so both
            // must change together.
            tableGroups = executeDataQuery(
                    "Select  ID, dateAdded, dateEdited, synchronized, deleted, ignored, firstName, type, custom1, custom2 " +
                    "from Groups order by dateAdded asc;");

            // Seeds the three built-in groups when they are missing. updateGroup inserts the row
            // and then calls this method again. Each nested call sees the new row, so the
            // recursion stops once all three exist.
            if (getGroupWithId("Buddy") == null)
            {
                // Each seed gets the same fixed added and edited date, so a later updateGroup with
                // that same DateEdited finds nothing changed and writes nothing.
                Group newGroup = new Group("Buddy", "0");
                newGroup.Id = "Buddy";
                newGroup.DateAdded = new DateTime(2012, 1, 1);
                newGroup.DateEdited = new DateTime(2012, 1, 1);
                updateGroup(newGroup);
            }

            if (getGroupWithId("Emergency") == null)
            {
                Group newGroup = new Group("Emergency", "0");
                newGroup.Id = "Emergency";
                newGroup.DateAdded = new DateTime(2012, 1, 1);
                newGroup.DateEdited = new DateTime(2012, 1, 1);
                updateGroup(newGroup);
            }

            if (getGroupWithId("Spam") == null)
            {
                Group newGroup = new Group("Spam", "0");
                newGroup.Id = "Spam";
                newGroup.DateAdded = new DateTime(2012, 1, 1);
                newGroup.DateEdited = new DateTime(2012, 1, 1);
                updateGroup(newGroup);
            }

            // Finds where "Buddy" landed in the dateAdded ordering; the rows after this move it to
            // index 0 so it is always listed first.
            int i = findGroupInd("Buddy");

            if (i != 0)
            {
                // The blank row is inserted at position 0, which shifts Buddy from index i to i +
                // 1. For example, with Buddy at 2, it is at 3 after the insert. Its values are
                // copied into row 0 and row 3 is then removed.
                DataRow dr = tableGroups.NewRow();
                tableGroups.Rows.InsertAt(dr, 0);

                for (int a = 0; a < tableGroups.Columns.Count; a++)
                {
                    tableGroups.Rows[0][a] = tableGroups.Rows[i + 1][a];
                } //for

                // After the copy, the original Buddy row sits at i + 1 because of the earlier
                // insert, so that is the row removed.
                tableGroups.Rows.RemoveAt(i + 1);
            }

        }

        /// <summary>
        /// Maps a number to a category code: 1 for the Emergency group, 2 for Spam, and 0 for
        /// anything else. The 0 case includes Buddy, contacts with no group and numbers that match
        /// no contact. The SIP lookup is tried before the non-SIP one, so a number stored both ways
        /// resolves through its SIP phone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getGroupIdForContact(string name)
        {
            string idC = getContactID_SIP(name);
            if (string.IsNullOrEmpty(idC))
            {
                idC = getContactID_INT(name);
            }
            if (!string.IsNullOrEmpty(idC))
            {
                // The contact lookup uses the cached tableContacts. If updateContactsTable has not
                // run, this yields "" and the method returns 0.
                string groupName= getGroupNameForContactId(idC);
                switch (groupName)
                {
                    case "Emergency":
                        return 1;
                    case "Spam":
                        return 2;
                }
            }
            return (0);
        }

        /// <summary>
        /// Contacts store the group's ID string in GroupID, such as "Buddy", so the value returned
        /// is a group ID. An empty string means the contact is not in the cached table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getGroupNameForContactId(string id)
        {
            // getContactWithId builds a full Contact, including phone and profile queries. It may
            // also write back a GroupID of "0" as "Buddy" before this returns.
            Contact con = getContactWithId(id);
            if (con != null)
            {
                return con.GroupID;
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getGroupsCount()
        {
            if (tableGroups != null)
            {
                return tableGroups.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// Relies on getGroupsCount returning 0 for a null cache, so it returns -1 before
        /// updateGroupsTable has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int findGroupTableIndex(string id)
        {
            for (int i = 0; i < getGroupsCount(); i++)
            {
                if (tableGroups.Rows[i].ItemArray[0].ToString() == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns null when the ID is absent. That null is what updateGroupsTable tests to decide
        /// whether to seed a built-in group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Group getGroupWithId(string id)
        {
            int ind = findGroupTableIndex(id);
            if (ind >= 0)
            {
                return getGroupAtInd(ind);
            }
            return null;
        }

        /// <summary>
        /// Saves a group with an insert-then-update pattern keyed on ID. Change detection uses only
        /// DateEdited: if the stored dateEdited text equals the group's, no field is written. Other
        /// field changes therefore persist only when DateEdited also changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateGroup(Group group)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_ID", group.Id);
            String command = "SELECT dateEdited FROM Groups WHERE ID = @par_ID;";
            // Reads the stored edit stamp straight from the file, not from the cache.
            DataTable table = executeDataQuery(command, dict);

            String edited = convertDateTimeToSort(group.DateEdited);
            bool modified = false;

            // A new ID gets a row holding only ID and dateAdded. The UPDATE below then fills in
            // the remaining columns.
            if (table != null && table.Rows.Count == 0)
            {
                // Each parameter key is added to dict exactly once along every path, because
                // Dictionary.Add throws on a duplicate key.
                dict.Add("@par_added", convertDateTimeToSort(group.DateAdded));
                command = "INSERT INTO Groups (ID, dateAdded) VALUES (@par_ID, @par_added);";
                executeCommand(command, dict);
                modified = true;
            } 
            else if (!edited.Equals(table.Rows[0].ItemArray[0].ToString()))
            {
                // For an existing ID, the comparison is between two sortable date strings, so any
                // difference in the stored text counts as a change.
                modified = true;
            }

            if (modified)
            {
                dict.Add("@par_edited", edited);
                // Booleans are written as bool.ToString text ("True"/"False"), which is the form
                // Convert.ToBoolean reads back in getGroupAtInd.
                dict.Add("@par_synchronized", group.Synchronized.ToString());
                dict.Add("@par_deleted", group.Deleted.ToString());
                dict.Add("@par_ignored", group.Ignored.ToString());
                dict.Add("@par_firstName", group.FirstName);
                dict.Add("@par_type", group.Type);
                // Null custom fields are stored as empty strings.
                dict.Add("@par_custom1", group.Custom1 != null ? group.Custom1 : "");
                dict.Add("@par_custom2", group.Custom2 != null ? group.Custom2 : "");

                command = "UPDATE Groups SET dateEdited = @par_edited, synchronized = @par_synchronized, " + 
                    "deleted = @par_deleted, ignored = @par_ignored, firstName = @par_firstName, " + 
                    "type = @par_type, custom1 = @par_custom1, custom2 = @par_custom2 where ID = @par_ID;";
                executeCommand(command, dict);
                // The reload also reruns the built-in group checks and the Buddy move, so cached
                // indices can shift after a save.
                updateGroupsTable();
            }
        }

        /// <summary>
        /// Removes every Groups row with this ID and reloads the cache. Contacts that reference the
        /// group keep their GroupID text. Deleting a built-in group causes the following reload to
        /// seed it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteGroup(Group group)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_ID", group.Id);
            String command = "DELETE FROM Groups where id = @par_ID;";
            executeCommand(command, dict);
            updateGroupsTable();
        }

        /// <summary>
        /// Never returns null. An index outside the cached range yields a Group built by the
        /// parameterless constructor with no fields set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Group getGroupAtInd(int ind)
        {
            Group group = new Group();
            if ((ind >= 0) && (ind < getGroupsCount()))
            {
                group.Id = tableGroups.Rows[ind].ItemArray[0].ToString();
                group.DateAdded = decodeToDateTime(tableGroups.Rows[ind].ItemArray[1].ToString());
                group.DateEdited = decodeToDateTime(tableGroups.Rows[ind].ItemArray[2].ToString());
                // A stored text other than "True"/"False", in any letter case, makes
                // Convert.ToBoolean throw here.
                group.Synchronized = Convert.ToBoolean(tableGroups.Rows[ind].ItemArray[3].ToString());
                group.Deleted = Convert.ToBoolean(tableGroups.Rows[ind].ItemArray[4].ToString());
                group.Ignored = Convert.ToBoolean(tableGroups.Rows[ind].ItemArray[5].ToString());
                group.FirstName = tableGroups.Rows[ind].ItemArray[6].ToString();
                group.Type = tableGroups.Rows[ind].ItemArray[7].ToString();
                group.Custom1 = tableGroups.Rows[ind].ItemArray[8].ToString();
                group.Custom2 = tableGroups.Rows[ind].ItemArray[9].ToString();
            }
            return group;
        }


        /*
         * CONTACTS
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContactAddress(int ind)
        {
        }

        /// <summary>
        /// Replaces the shared tablePhones with this contact's phones in rank order. The column
        /// order here defines the ItemArray positions read in getContactAtInd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContactPhones(string contactID)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();
            dict.Add("@par_contactID", contactID);

            String command = "select dateAdded, dateEdited, rank, name, phoneType, number, canSMS, canVideo, pricing, custom1, custom2, isPrimary from ContactPhones where contactID = @par_contactID order by rank asc;";
            // rank is TEXT, so "order by" sorts it as a string; for example, "10" comes before
            // "2".
            tablePhones = executeDataQuery(command, dict);
        }

        /// <summary>
        /// Replaces the shared tableProfiles with this contact's profiles in rank order; the column
        /// order matches the reads in getContactAtInd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContactProfiles(string contactID)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", contactID);

            String command = "select dateAdded, dateEdited, rank, name, country, city, countryCode, email, firstName, lastName, login, type, value, phoneType, custom1, custom2, isPrimary " +
                "from ContactProfiles where contactID = @par_contactID order by rank asc;";
            tableProfiles = executeDataQuery(command, dict);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContactsTable()
        {
            // The column order here fixes the ItemArray positions used by getContactAtInd and
            // findContactTableIndex.
            tableContacts = executeDataQuery(
                "Select  ID, dateAdded, dateEdited, synchronized, deleted, ignored, firstName, lastName, groupID, rank, username, displayName, statusLine, custom1, custom2 " +
                "from Contacts order by firstName collate nocase asc;");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getContactsCount()
        {
            if (tableContacts != null)
            {
                return tableContacts.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// Scans the cached contacts linearly by ID in column 0 and returns the first match, or -1
        /// when none is found or the cache is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int findContactTableIndex(string id)
        {
            for (int i = 0; i < getContactsCount(); i++)
            {
                if (tableContacts.Rows[i].ItemArray[0].ToString() == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns null for an unknown ID; otherwise the result has the same side effects as
        /// getContactAtInd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Contact getContactWithId(string id)
        {
            int ind = findContactTableIndex(id);
            if (ind >= 0)
            {
                return getContactAtInd(ind);
            }
            return null;
        }

        /// <summary>
        /// Builds a Contact from cached row ind, so ind must be within 0..getContactsCount()-1. It
        /// then queries the file for that contact's phones and profiles. These queries overwrite
        /// the shared tablePhones and tableProfiles, so they hold this contact's rows once the
        /// method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Contact getContactAtInd(int ind)
        {
            Contact con = new Contact();

            con.Id = tableContacts.Rows[ind].ItemArray[0].ToString();
            con.StatusLine = "";
            con.DateAdded = decodeToDateTime(tableContacts.Rows[ind].ItemArray[1].ToString());
            con.DateEdited = decodeToDateTime(tableContacts.Rows[ind].ItemArray[2].ToString());
            con.Synchronized = Convert.ToBoolean(tableContacts.Rows[ind].ItemArray[3].ToString());
            con.Deleted = Convert.ToBoolean(tableContacts.Rows[ind].ItemArray[4].ToString());
            con.Ignored = Convert.ToBoolean(tableContacts.Rows[ind].ItemArray[5].ToString());
            con.FirstName = tableContacts.Rows[ind].ItemArray[6].ToString();
            con.LastName = tableContacts.Rows[ind].ItemArray[7].ToString();
            con.GroupID = tableContacts.Rows[ind].ItemArray[8].ToString();
            // A rank that is empty or not an integer falls back to 0 rather than failing the whole
            // contact.
            try
            {
                con.Rank = Convert.ToInt32(tableContacts.Rows[ind].ItemArray[9].ToString());
            }
            catch
            {
                con.Rank = 0;
            }
            con.Username = tableContacts.Rows[ind].ItemArray[10].ToString();
            con.DisplayName = tableContacts.Rows[ind].ItemArray[11].ToString();
            con.StatusLine = tableContacts.Rows[ind].ItemArray[12].ToString();
            con.Custom1 = tableContacts.Rows[ind].ItemArray[13].ToString();
            con.Custom2 = tableContacts.Rows[ind].ItemArray[14].ToString();

            // Reloading per contact is required because tablePhones holds only one contact's
            // phones at a time.
            updateContactPhones(con.Id);
            if (tablePhones != null)
            {
                for (int j = 0; j < tablePhones.Rows.Count; j++)
                {
                    ContactItemPhone phone = new ContactItemPhone();
                    // itemAddEnd is the last step, so a row whose conversions throw is skipped
                    // entirely rather than added half-filled. This happens, for example, when
                    // phoneType is not an EnumPhoneType name or pricing is not numeric.
                    try
                    {
                        phone.ContactID = con.Id;
                        phone.DateAdded = decodeToDateTime(tablePhones.Rows[j].ItemArray[0].ToString());
                        phone.DateEdited = decodeToDateTime(tablePhones.Rows[j].ItemArray[1].ToString());
                        phone.Rank = Convert.ToInt32(tablePhones.Rows[j].ItemArray[2].ToString());
                        phone.Name = tablePhones.Rows[j].ItemArray[3].ToString();
                        phone.PhoneType = (EnumPhoneType)Enum.Parse(typeof(EnumPhoneType), tablePhones.Rows[j].ItemArray[4].ToString());
                        phone.Number = tablePhones.Rows[j].ItemArray[5].ToString();
                        phone.CanSMS = Convert.ToBoolean(tablePhones.Rows[j].ItemArray[6].ToString());
                        phone.CanVideo = Convert.ToBoolean(tablePhones.Rows[j].ItemArray[7].ToString());
                        phone.Pricing = Convert.ToDouble(tablePhones.Rows[j].ItemArray[8].ToString());
                        phone.Custom1 = tablePhones.Rows[j].ItemArray[9].ToString();
                        phone.Custom2 = tablePhones.Rows[j].ItemArray[10].ToString();
                        phone.Primary = Convert.ToBoolean(tablePhones.Rows[j].ItemArray[11].ToString());

                        con.Phones.itemAddEnd(phone);
                    }
                    catch
                    {
                    }
                }
            }

            // Same per-contact reload as for phones, and rows that fail to convert are likewise
            // skipped.
            updateContactProfiles(con.Id);
            if (tableProfiles != null)
            {
                for (int j = 0; j < tableProfiles.Rows.Count; j++)
                {
                    ContactItemProfile profile = new ContactItemProfile();
                    try
                    {
                        profile.ContactID = con.Id;
                        profile.DateAdded = decodeToDateTime(tableProfiles.Rows[j].ItemArray[0].ToString());
                        profile.DateEdited = decodeToDateTime(tableProfiles.Rows[j].ItemArray[1].ToString());
                        profile.Rank = Convert.ToInt32(tableProfiles.Rows[j].ItemArray[2].ToString());
                        profile.Name = tableProfiles.Rows[j].ItemArray[3].ToString();
                        profile.Country = tableProfiles.Rows[j].ItemArray[4].ToString();
                        profile.City = tableProfiles.Rows[j].ItemArray[5].ToString();
                        profile.CountryCode = tableProfiles.Rows[j].ItemArray[6].ToString();
                        profile.Email = tableProfiles.Rows[j].ItemArray[7].ToString();
                        profile.FirstName = tableProfiles.Rows[j].ItemArray[8].ToString();
                        profile.LastName = tableProfiles.Rows[j].ItemArray[9].ToString();
                        profile.Login = tableProfiles.Rows[j].ItemArray[10].ToString();
                        profile.Type = Convert.ToInt32(tableProfiles.Rows[j].ItemArray[11].ToString());
                        profile.Value = tableProfiles.Rows[j].ItemArray[12].ToString();
                        profile.PhoneType = (EnumPhoneType)Enum.Parse(typeof(EnumPhoneType), tableProfiles.Rows[j].ItemArray[13].ToString());
                        profile.Custom1 = tableProfiles.Rows[j].ItemArray[14].ToString();
                        profile.Custom2 = tableProfiles.Rows[j].ItemArray[15].ToString();
                        profile.Primary = Convert.ToBoolean(tableProfiles.Rows[j].ItemArray[16].ToString());

                        // CurrentProfile takes j, the row position in tableProfiles. If several
                        // rows are marked primary, the last one wins.
                        if (profile.Primary)
                        {
                            con.CurrentProfile = j;
                        }
                        con.Profiles.itemAddEnd(profile);
                    }
                    catch
                    {
                    }
                }
            }

            // A GroupID of "0" is rewritten to "Buddy" and handed to updateContact. The contact is
            // returned with GroupID "Buddy" whatever that save writes.
            if (con.GroupID == "0")
            {
                con.GroupID = "Buddy";
                // updateContact can reload tableContacts. It also deletes and re-inserts this
                // contact's phones and profiles from the lists just built, so rows skipped above
                // are not re-inserted.
                updateContact(con);
            }

            return con;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void markAllNotSynchronized()
        {
            // Writes the same "False" text that bool.ToString produces. tableContacts is not
            // reloaded, so cached rows keep their old value until updateContactsTable runs.
            executeCommand("update contacts set synchronized='False';");
        }

        /// <summary>
        /// A null contact is ignored; otherwise this deletes by the contact's Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContact(Contact con)
        {
            if (con == null)
            {
                return;
            }
            deleteContact(con.Id);
        }

        /// <summary>
        /// A null or empty ID is ignored. The contact's phones and profiles are removed before its
        /// Contacts row, and the cache is reloaded afterwards. ContactStatuses rows for the ID are
        /// not touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContact(string conID)
        {
            if (string.IsNullOrEmpty(conID))
            {
                return;
            }
            deleteContactPhones(conID);
            deleteContactProfiles(conID);

            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", conID);
            String command = "DELETE FROM contacts where ID = @par_contactID;";
            executeCommand(command, dict);
            // Only tableContacts is reloaded here; the phone and profile deletes have already
            // reset their own caches.
            updateContactsTable();
        }

        /// <summary>
        /// Runs the same three deletes as deleteContact(string) without the empty-ID check, and
        /// without the cache resets of tablePhones and tableProfiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactByID(string contactID)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", contactID);
            String command = "DELETE FROM ContactPhones where contactID = @par_contactID;";
            executeCommand(command, dict);

            command = "DELETE FROM ContactProfiles where contactID = @par_contactID;";
            executeCommand(command, dict);

            command = "DELETE FROM contacts where ID = @par_contactID;";
            executeCommand(command, dict);
            updateContactsTable();
        }

        /// <summary>
        /// Returns the contact ID of the first phone row whose number equals sipNo exactly, or ""
        /// when none matches. Numbers are compared as stored text with no normalisation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getContactID_SIP(string sipNo)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_sipNo", sipNo);
            // phoneType holds the enum name text written by addContactPhones, so this compares
            // against that text.
            String command = "SELECT contactID FROM ContactPhones where number = @par_sipNo and phoneType = 'Sip';";
            DataTable conPhonesTable = executeDataQuery(command, dict);
            if ((conPhonesTable != null) && (conPhonesTable.Rows.Count > 0))
            {
                return conPhonesTable.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Counterpart of getContactID_SIP that matches only phone rows whose type text is not
        /// 'Sip'; it returns the first match, or "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getContactID_INT(string intNo)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_intNo", intNo);

            String command = "SELECT contactID FROM ContactPhones where number = @par_intNo and phoneType <> 'Sip';";
            DataTable contactPhonesTable = executeDataQuery(command, dict);

            if ((contactPhonesTable != null) && (contactPhonesTable.Rows.Count > 0))
            {
                return contactPhonesTable.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the username straight from the file, not the cache. It returns "" both when the
        /// contact has no row and when the stored username is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getUsername_ID(string contactID)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", contactID);
            String command = "SELECT username FROM Contacts where id = @par_contactID;";
            DataTable conIDTable = executeDataQuery(command, dict);
            if ((conIDTable != null) && (conIDTable.Rows.Count != 0))
            {
                return conIDTable.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// A null contact is ignored; otherwise this deletes by the contact's Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactPhones(Contact con)
        {
            if (con == null)
            {
                return;
            }
            deleteContactPhones(con.Id);
        }

        /// <summary>
        /// A null or empty ID is ignored. Afterwards tablePhones is reloaded for the empty contact
        /// ID, which clears the cache of any previous contact's phones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactPhones(string conID)
        {
            if (string.IsNullOrEmpty(conID))
            {
                return;
            }
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", conID);
            String command = "DELETE FROM ContactPhones where contactID = @par_contactID;";
            executeCommand(command, dict);
            updateContactPhones("");
        }

        /// <summary>
        /// Inserts one row per phone in list order, with no check for existing rows. Callers such
        /// as updateContact delete the contact's phones first so that repeated saves do not
        /// duplicate them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addContactPhones(Contact con)
        {
            for (int i = 0; i < con.Phones.Count(); i++)
            {
                ContactItemPhone phone = con.Phones.itemAt(i);
                Dictionary<String, String> dict = new Dictionary<String, String>();

                dict.Add("@par_contactID", con.Id);
                dict.Add("@par_added", convertDateTimeToSort(phone.DateAdded));
                dict.Add("@par_edited", convertDateTimeToSort(phone.DateEdited));
                dict.Add("@par_rank", phone.Rank.ToString());
                dict.Add("@par_name", phone.Name);
                // The enum is stored by name, which Enum.Parse in getContactAtInd turns back into
                // the value.
                dict.Add("@par_phoneType", phone.PhoneType.ToString());
                dict.Add("@par_number", phone.Number);
                // bool.ToString writes "True"/"False", the form Convert.ToBoolean reads back.
                dict.Add("@par_canSMS", phone.CanSMS.ToString());
                dict.Add("@par_canVideo", phone.CanVideo.ToString());
                dict.Add("@par_pricing", phone.Pricing.ToString());
                dict.Add("@par_custom1", phone.Custom1);
                dict.Add("@par_custom2", phone.Custom2);
                dict.Add("@par_primary", phone.Primary.ToString());

                String command = "INSERT INTO ContactPhones (contactID, dateAdded, dateEdited, rank, name, phoneType, number, " +
                                 "canSMS, canVideo, pricing, custom1, custom2, isPrimary) " +
                                 "VALUES (@par_contactID, @par_added, @par_edited, @par_rank, @par_name, @par_phoneType, @par_number, " +
                                         "@par_canSMS, @par_canVideo, @par_pricing, @par_custom1, @par_custom2, @par_primary);";
                // Each phone runs as its own command. A failure partway leaves earlier phones
                // inserted and later ones missing.
                executeCommand(command, dict);
            }  // for
        }

        /// <summary>
        /// A null contact is ignored; otherwise this deletes by the contact's Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactProfiles(Contact con)
        {
            if (con == null)
            {
                return;
            }
            deleteContactProfiles(con.Id);
        }

        /// <summary>
        /// A null or empty ID is ignored. Afterwards tableProfiles is reloaded for the empty
        /// contact ID, clearing the cached profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactProfiles(string conID)
        {
            if (string.IsNullOrEmpty(conID))
            {
                return;
            }
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", conID);
            String command = "DELETE FROM ContactProfiles where contactID = @par_contactID;";
            executeCommand(command, dict);
            updateContactProfiles("");
        }

        /// <summary>
        /// Inserts one profile row per list entry in order. As with phones, it relies on the caller
        /// deleting existing rows first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addContactProfiles(Contact con)
        {
            for (int i = 0; i < con.Profiles.Count(); i++)
            {
                ContactItemProfile profile = con.Profiles.itemAt(i);
                Dictionary<String, String> dict = new Dictionary<String, String>();

                dict.Add("@par_contactID", con.Id);
                dict.Add("@par_added", convertDateTimeToSort(profile.DateAdded));
                dict.Add("@par_edited", convertDateTimeToSort(profile.DateEdited));
                dict.Add("@par_rank", profile.Rank.ToString());
                dict.Add("@par_name", profile.Name);
                dict.Add("@par_country", profile.Country);
                dict.Add("@par_city", profile.City);
                dict.Add("@par_countrycode", profile.CountryCode);
                dict.Add("@par_email", profile.Email);
                dict.Add("@par_firstName", profile.FirstName);
                dict.Add("@par_lastName", profile.LastName);
                dict.Add("@par_login", profile.Login);
                // Type is an integer written as text, and is parsed back with Convert.ToInt32 when
                // read.
                dict.Add("@par_type", profile.Type.ToString());
                dict.Add("@par_value", profile.Value);
                dict.Add("@par_phoneType", profile.PhoneType.ToString());
                dict.Add("@par_custom1", profile.Custom1);
                dict.Add("@par_custom2", profile.Custom2);
                dict.Add("@par_primary", profile.Primary.ToString());

                String command = "INSERT INTO ContactProfiles (contactID, dateAdded, dateEdited, rank, name, country, city, countryCode, email, firstName, lastName, login, type, value, phoneType, custom1, custom2, isPrimary) " +
                    "VALUES (@par_contactID, @par_added, @par_edited, @par_rank, @par_name, @par_country, @par_city, @par_countrycode, @par_email, @par_firstName, @par_lastName, @par_login, @par_type, @par_value, @par_phoneType, @par_custom1, @par_custom2, @par_primary);";

                executeCommand(command, dict);
            }  // for
        }

        
        /// <summary>
        /// Saves a contact in two parts. The Contacts row is inserted when the ID is new, and its
        /// columns are updated only when the stored dateEdited text differs. Phones and profiles
        /// are always deleted and re-inserted, even when the row itself is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContact(Contact con)
        {
            if (con == null)
            {
                return;
            }

            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", con.Id);
            String command  = "SELECT dateEdited FROM Contacts WHERE ID = @par_contactID;";
            DataTable table = executeDataQuery(command, dict);

            // Both date parameters are added before branching, so the insert and the later UPDATE
            // share the same dictionary without adding a key twice.
            String edited = convertDateTimeToSort(con.DateEdited);
            dict.Add("@par_edited", edited);
            dict.Add("@par_added", convertDateTimeToSort(con.DateAdded));

            bool modified = false;

            if (table != null && table.Rows.Count == 0)
            {
                // A new row gets only ID and dateAdded here; the UPDATE below fills every other
                // column.
                command = "INSERT INTO Contacts (ID, dateAdded) VALUES (@par_contactID, @par_added);";
                executeCommand(command, dict);
                modified = true;
            }
            else if (!edited.Equals(table.Rows[0].ItemArray[0].ToString()))
            {
                // The comparison is on dateEdited text alone, so changes to other fields without a
                // new DateEdited are not written to the row.
                modified = true;
            }

            // tableContacts is reloaded only when the row was written, which keeps the cached
            // order by first name current.
            if (modified)
            {
                dict.Add("@par_synchronized", con.Synchronized.ToString());
                dict.Add("@par_deleted", con.Deleted.ToString());
                dict.Add("@par_ignored", con.Ignored.ToString());
                dict.Add("@par_firstName", con.FirstName);
                dict.Add("@par_lastName", con.LastName);
                dict.Add("@par_groupID", con.GroupID);
                dict.Add("@par_rank", con.Rank.ToString());
                dict.Add("@par_username", con.Username);
                dict.Add("@par_displayName", con.DisplayName);
                dict.Add("@par_statusLine", con.StatusLine);
                dict.Add("@par_custom1", con.Custom1);
                dict.Add("@par_custom2", con.Custom2);

                command = "UPDATE contacts SET dateEdited = @par_edited, synchronized = @par_synchronized, deleted = @par_deleted, " +
                    "ignored = @par_ignored, firstName = @par_firstName, lastName = @par_lastName, groupID = @par_groupID, " +
                    "rank = @par_rank, username = @par_username, displayName = @par_displayName, statusLine = @par_statusLine, " +
                    "custom1 = @par_custom1, custom2 = @par_custom2 where ID = @par_contactID;";
                executeCommand(command, dict);
                updateContactsTable();
            }

            // The deletes must come first, because the adds insert every phone and profile without
            // checking for existing rows.
            deleteContactPhones(con);
            deleteContactProfiles(con);
            addContactPhones(con);
            addContactProfiles(con);
        }

        /*
        * CONTACT STATUSES
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactStatus getContactStatus(string contactID)
        {
            // Reads straight from the file and uses only the first matching row. It returns null
            // when the contact has no status row.
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", contactID);
            String command = "SELECT statusLine, statusLineTime, avatarLC, avatarPath FROM ContactStatuses where contactID = @par_contactID;"; 
            DataTable table = executeDataQuery(command, dict);

            if ((table != null) && (table.Rows.Count > 0))
            {
                string statusLine = table.Rows[0][0].ToString();
                DateTime statusLineTime = decodeToDateTime(table.Rows[0][1].ToString());
                DateTime statusAvatarLC = decodeToDateTime(table.Rows[0][2].ToString());
                string avatarPath = table.Rows[0][3].ToString();

                // The constructor takes the avatar time and path before the status line and its
                // time, an order different from the select's column order.
                return new ContactStatus(contactID, statusAvatarLC, avatarPath, statusLine, statusLineTime);
            }
            return null;
        }

        /// <summary>
        /// Upserts by contact ID. A missing row is created holding only contactID, and the UPDATE
        /// then writes all four fields. The UPDATE runs on every call, so an existing row is always
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateContactStatus(ContactStatus status)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_id", status.ContactID);
            String command = "SELECT contactID FROM ContactStatuses where contactID=@par_id;";
            DataTable table = executeDataQuery(command, dict);

            // A failed lookup (null table) also leads to an insert attempt.
            if (table == null || table.Rows.Count == 0)
            {
                command = "INSERT INTO ContactStatuses (contactID) VALUES (@par_id);"; 
                executeCommand(command, dict);
            }

            dict.Add("@par_line", status.StatusLine);
            dict.Add("@par_time", convertDateTimeToSort(status.StatusLineTime));
            dict.Add("@par_alc", convertDateTimeToSort(status.AvatarLC));
            dict.Add("@par_path", status.AvatarPath);

            // Updates every row with this contact ID, so all such rows end up with the same
            // values.
            command = "UPDATE ContactStatuses SET statusLine = @par_line, statusLineTime = @par_time, avatarLC = @par_alc, avatarPath =@par_path where contactID = @par_id;";
            executeCommand(command, dict);
        }

        /// <summary>
        /// Removes every status row for the ID; nothing is cached, so no reload is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactStatus(string contactID)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_contactID", contactID);
            String command = "DELETE FROM ContactStatuses where contactID = @par_contactID;";
            executeCommand(command, dict);
        }


        /*
        * BLOCKED CONTACTS
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updateBlockedTable()
        {
            // Columns are ind, ID, blockIM, blockCalls. getBlockedAtInd therefore starts at
            // position 1, because position 0 is the autoincrement ind.
            tableBlocked = executeDataQuery("Select ind, ID,  blockIM, blockCalls from blockedContacts order by timeSort asc;");
        }

        /// <summary>
        /// Returns 0 until updateBlockedTable has loaded the cache at least once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getBlockedCount()
        {
            if (tableBlocked != null)
            {
                return tableBlocked.Rows.Count;
            }
            return 0;
        }

        /// <summary>
        /// No bounds check: ind must be within 0..getBlockedCount()-1 of the current cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlockedContact getBlockedAtInd(int ind)
        {
            // The flags are stored as "True"/"False" text, which Convert.ToBoolean parses from the
            // object value.
            return new BlockedContact()
            {
                ID = tableBlocked.Rows[ind].ItemArray[1].ToString(),
                    blockIM = Convert.ToBoolean(tableBlocked.Rows[ind].ItemArray[2]),
                    blockCalls = Convert.ToBoolean(tableBlocked.Rows[ind].ItemArray[3])
            };
        } // getBlockedAtInd()

        /// <summary>
        /// Always inserts a new row, even if the ID is already blocked. The cache is then reloaded
        /// so the entry appears at the end of the timeSort order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addBlocked(BlockedContact blocked)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            // timeSort is the insertion time in sortable form, so the cached list runs from oldest
            // to newest block.
            dict.Add("@par_time", convertDateTimeToSort(DateTime.Now));
            dict.Add("@par_blockedID", blocked.ID);
            dict.Add("@par_blockIM", blocked.blockIM.ToString());
            dict.Add("@par_blockCalls", blocked.blockCalls.ToString());

            String command = "INSERT INTO blockedContacts (timeSort, id, blockIM, blockCalls) VALUES (@par_time, @par_blockedID, @par_blockIM, @par_blockCalls);";
            executeCommand(command, dict);
            updateBlockedTable();
        }  // addBlocked()

        /// <summary>
        /// Deletes every row with the given ID, so duplicate entries from repeated addBlocked calls
        /// are all removed together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteBlocked(BlockedContact blocked)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_id", blocked.ID);
            // The column was created as ID and is matched here as id; SQLite column names are
            // case-insensitive.
            String command = "DELETE FROM blockedContacts where id = @par_id;";
            executeCommand(command, dict);
            updateBlockedTable();
        }

        /// <summary>
        /// Updates both flags on every row with this ID and then reloads the cache. An ID with no
        /// row is left unblocked, because nothing is inserted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void modifyBlocked(BlockedContact blocked)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();

            dict.Add("@par_blockedID", blocked.ID);
            dict.Add("@par_blockIM", blocked.blockIM.ToString());
            dict.Add("@par_blockCalls", blocked.blockCalls.ToString());
            // blockIM and blockCalls are written as bool.ToString text, matching what addBlocked
            // stores.
            String command = "UPDATE blockedContacts SET blockIM = @par_blockIM, blockCalls = @par_blockCalls where ID = @par_blockedID;";
            executeCommand(command, dict);
            updateBlockedTable();
        }

    }   // class SQLite3Contacts
}
