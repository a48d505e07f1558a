using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII.Common;

namespace RennoZa.Common.Chat
{
     public class SQLite3Chat : RennoZa.Common.SQLite3.SQLite3Base
     {
         #region singleton
         protected static SQLite3Chat instance;
         #endregion

         #region Var
         private static DataTable currentData;
         private DataTable differentRemoteTableForMessages;
         private DataTable oneRemoteMessagesTable;
         private DataTable oneMessageTable;
         #endregion

         #region Constructors
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         private SQLite3Chat()
         {

         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public static SQLite3Chat getInstance()
         {
             if (instance == null)
             {
                 instance = new SQLite3Chat();
             }

             return instance;
         }
         #endregion

         /**
         * create ChatHistory if it does not exist
         */
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void initializeTables()
         {
             //to make command readable as individual sentences.
             executeCommand("Create table if not exists ChatHistory (ind INTEGER PRIMARY KEY AUTOINCREMENT, " //1
                                                                 + "ID TEXT, "                              //2
                                                                 + "dateAdded TEXT, "                              //3
                                                                 + "incoming TEXT, "                          //4
                                                                 + "messageText STRING, "                     //5
                                                                 + "status TEXT, "                            //6
                                                                 + "address TEXT, "                           //7
                                                                 + "addressInt TEXT, "                        //8
                                                                 + "displayName TEXT, "                       //9
                                                                 + "contactID TEXT, "                         //10
                                                                 + "messID TEXT, "                            //11
                                                                 + "attID TEXT, "                             //12
                                                                 + "attType TEXT, "                           //13
                                                                 + "pathThumb TEXT, "                         //14
                                                                 + "pathFull TEXT, "                          //15
                                                                 + "custom1 TEXT, "                           //16
                                                                 + "custom2 TEXT);");                         //17
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void updateChatTable()
         {
             #region request
             currentData = executeDataQuery("Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayName, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory;");
             #endregion
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void updateChatTable(Contact cont)
         {
             #region request
             Dictionary<string, string> parameters = new Dictionary<string, string>();
             parameters.Add("@par_contactID", cont.Id);

                string request = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayName, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory";

                request += " WHERE contactid = @par_contactID;";

                currentData = executeDataQuery(request, parameters);
             #endregion
         }
        
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
        public void updateChatTable(List<Contact> contList, DateTime startTime)
        {
            List<string> addressList = new List<string>();
            foreach (Contact cont in contList)
                {
                foreach (ContactItemProfile profile in cont.Profiles)
                    {
                    if (profile.Type == 1)
                        {
                            if (!string.IsNullOrEmpty(profile.Login))
                            {
                                addressList.Add(profile.Login);
                            }
                            if (!string.IsNullOrEmpty(profile.Value))
                            {
                                addressList.Add("int" + profile.Value);
                            }
                        }
                    if (profile.Type == 0)
                        {
                            if (!string.IsNullOrEmpty(profile.Login))
                            {
                                addressList.Add(profile.Login);
                            }
                        }
                    }

                foreach (ContactItemPhone phone in cont.Phones)
                    {
                    if (phone.PhoneType == EnumPhoneType.Sip)
                    {
                        addressList.Add(phone.Number);
                    }
                    else
                    {
                        addressList.Add("int" + phone.Number);
                    }
                }
            }

            // destroy empty line
            for (int i = addressList.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(addressList[i]))
                {
                    addressList.RemoveAt(i);
                }
            }

            this.updateChatTable(addressList, startTime);
        }
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void updateChatTable(List<string> addressList, DateTime startTime)
         {
            #region request
            if (addressList.Count > 0)
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                string request = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayName, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory";

                request += " where ";

                if (addressList.Count > 1)
                {
                    request += "(";
                }

                for (int i = 0; i < addressList.Count; i++)
                {
                    if (i != 0)
                    {
                        request += " or ";
                    }

                    parameters.Add("@par_addr" + i.ToString(), addressList[i]);
                    request += "address = @par_addr" + i.ToString();
                }

                if (addressList.Count > 1)
                {
                    request += ")";
                }

                if (startTime.Year > 1000)
                {
                    parameters.Add("@par_date", convertDateTimeToSort(startTime));
                    request += " and dateadded >= @par_date ";
                }

                request += " order by dateAdded asc;";

                currentData = executeDataQuery(request, parameters);
            }
            else
            {
                if (currentData != null)
                {
                    currentData.Clear();
                }
            }
            #endregion
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void updateChatTable(string DisplayName, string ContactID)
         {
             #region request
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                string request = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayName, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory";

                if (!string.IsNullOrEmpty(DisplayName) && !string.IsNullOrEmpty(ContactID))
                {
                    parameters.Add("@par_displayname", DisplayName);
                    parameters.Add("@par_contactID", ContactID);
                    request += " where displayName = @par_displayname and ContactID = @par_contactID ";
                }
                else
                {
                    request += " ";
                }

                request += "order by dateAdded asc;";

                currentData = executeDataQuery(request, parameters);
             #endregion
         }

         #region Get chat

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int getChatCount()
         {
             int count = 0;
             if (currentData != null)
             {
                 count = currentData.Rows.Count;
             }

             return count;
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public ChatMessage getChatItemAtInd(int ind, EMessageTableType tType)
         {
            DataTable dataSource = currentData;

            switch (tType)
            {
                case EMessageTableType.httCurrentMessage:
                default:
                    {
                        dataSource = currentData;
                        break;
                    }
                case EMessageTableType.httDifferentRemoteTableForMessages:
                    {
                        dataSource = this.differentRemoteTableForMessages;
                        break;
                    }

                case EMessageTableType.httOneItemTable:
                    {
                        dataSource = this.oneMessageTable;
                        break;
                    }
            }

            ChatMessage cm = new ChatMessage();

            try
            {
                cm.Id = dataSource.Rows[ind].ItemArray[0].ToString();
                cm.DateAdded = decodeToDateTime(dataSource.Rows[ind].ItemArray[1].ToString());
                cm.Incoming = Convert.ToBoolean(dataSource.Rows[ind].ItemArray[2].ToString());
                string mText = dataSource.Rows[ind].ItemArray[3].ToString();
                cm.MessageText = mText.Replace("''", "'");
                cm.Status = dataSource.Rows[ind].ItemArray[4].ToString();
                cm.Address = dataSource.Rows[ind].ItemArray[5].ToString();
                cm.AddressInt = Convert.ToBoolean(dataSource.Rows[ind].ItemArray[6].ToString());
                cm.DisplayName = dataSource.Rows[ind].ItemArray[7].ToString();
                cm.ContactID = dataSource.Rows[ind].ItemArray[8].ToString();
                cm.MessID = dataSource.Rows[ind].ItemArray[9].ToString();
                cm.AttID = dataSource.Rows[ind].ItemArray[10].ToString();
                cm.AttType = dataSource.Rows[ind].ItemArray[11].ToString();
                cm.PathThumb = dataSource.Rows[ind].ItemArray[12].ToString();
                cm.PathFull = dataSource.Rows[ind].ItemArray[13].ToString();
                string custom1 = dataSource.Rows[ind].ItemArray[14].ToString();
                cm.Custom1 = custom1.Replace("''", "'");
                string custom2 = dataSource.Rows[ind].ItemArray[15].ToString();
                cm.Custom2 = custom2.Replace("''", "'");
            }
            catch
            {}

            return cm;
        }

         #endregion

         #region Delete chat

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void deleteChatItem(ChatMessage chm)
         {
             Dictionary<string, string> parameters = new Dictionary<string, string>();
             parameters.Add("@par_ID", chm.Id);

             string request = "DELETE FROM ChatHistory where ID = @par_ID;";

             executeCommand(request, parameters);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void deleteChatWithContact(string contactID)
         {
             Dictionary<string, string> parameters = new Dictionary<string, string>();
             parameters.Add("@par_contactID", contactID);

             string request = "DELETE FROM ChatHistory where contactID = @par_contactID;";

             executeCommand(request, parameters);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void addNewItem(ChatMessage chm)
         {
             #region request
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_ID", chm.Id);                    //1 
                parameters.Add("@par_dateAdded", convertDateTimeToSort(chm.DateAdded));
             
                string request = "INSERT INTO ChatHistory (ID, dateAdded) VALUES (@par_ID, @par_dateAdded);";

                executeCommand(request, parameters);
             #endregion
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void updateChatItem(ChatMessage chm)
         {
             #region select
             Dictionary<string, string> parameters = new Dictionary<string, string>();
             parameters.Add("@par_ID", chm.Id);

             string request = "SELECT dateAdded FROM ChatHistory WHERE ID = @par_ID;";

                DataTable dt = executeDataQuery(request, parameters);
                convertDateTimeToSort(chm.DateEdited);

                if ((dt == null) || (dt.Rows.Count == 0))
                {
                    this.addNewItem(chm);
                }
             #endregion

             #region update
             parameters.Add("@par_Incoming", chm.Incoming.ToString()); //4 
             parameters.Add("@par_MessageText", chm.MessageText); //5
             parameters.Add("@par_Status", chm.Status); //6
             parameters.Add("@par_Address", chm.Address);      //7
             parameters.Add("@par_AddressInt", chm.AddressInt.ToString()); //8
             parameters.Add("@par_DisplayName", chm.DisplayName); //9
             parameters.Add("@par_ContactID", chm.ContactID);  //10
             parameters.Add("@par_MessID", chm.MessID);        //11
             parameters.Add("@par_AttID", chm.AttID);          //12
             parameters.Add("@par_AttType", chm.AttType);      //13
             parameters.Add("@par_PathThumb", chm.PathThumb);  //14
             parameters.Add("@par_PathFull", chm.PathFull);    //15
             parameters.Add("@par_Custom1", (chm.Custom1 != null) ? chm.Custom1.ToString() : "");    //16
             parameters.Add("@par_Custom2", (chm.Custom2 != null) ? chm.Custom2.ToString() : "");    //17

             string requestUpdate = "UPDATE ChatHistory set incoming = @par_Incoming, "+
                                                                "messageText = @par_MessageText, "+
                                                                "status= @par_Status, "+
                                                                "address = @par_Address, " +
                                                                "addressInt = @par_AddressInt, "+
                                                                "displayname = @par_DisplayName, "+
                                                                "contactID = @par_ContactID, " +
                                                                "messID = @par_MessID, " +
                                                                "attID = @par_AttID, " +
                                                                "attType = @par_AttType, " +
                                                                "pathThumb = @par_PathThumb, " +
                                                                "pathFull = @par_PathFull, " +
                                                                "custom1 = @par_Custom1, " +
                                                                "custom2 = @par_Custom2 where ID = @par_ID;";

             executeCommand(requestUpdate, parameters);
             #endregion
         }

#if (!LINUX)
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
        public ChatMessage getMessageForConfirmation(string confID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_messID", confID);

            string requestSelect = "SELECT ID FROM ChatHistory WHERE messID = @par_messID;";
            DataTable dt = executeDataQuery(requestSelect, parameters);

            ChatMessage theMessage = null;

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    string firstID = dt.Rows[0].ItemArray[0].ToString();

                    parameters.Add("@par_ID", firstID);

                    string mainRequest = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayname, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory where id = @par_ID order by dateAdded desc;" ;

                    this.oneMessageTable = this.executeDataQuery(mainRequest, parameters);

                    if ((this.oneMessageTable != null) && (this.oneMessageTable.Rows.Count > 0))
                    {
                        theMessage = this.getChatItemAtInd(0, EMessageTableType.httOneItemTable);
                    }
                }
            }

            return theMessage;
        }
        #endregion

         #region differentRemoteTableForMessages

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void differentRemoteTableForMessages_update()
         {
             #region update cache
             this.differentRemoteTableForMessages = executeDataQuery("SELECT ID, max(dateAdded), contactID, displayName, status from ChatHistory group by contactID");
             #endregion
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int differentRemoteTableForMessages_getCount()
         {
             int result = 0;

             if (this.differentRemoteTableForMessages != null)
             {
                 result = this.differentRemoteTableForMessages.Rows.Count;
             }

             return result;
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public ChatDataItemGroup differentRemoteTableForMessages_getItemAtInd(int ind)
         {
            ChatDataItemGroup cm = null;

            if ((ind >= 0) && (this.differentRemoteTableForMessages != null) && (ind < this.differentRemoteTableForMessages.Rows.Count))
            {
                cm = new ChatDataItemGroup();

                cm.ID = this.differentRemoteTableForMessages.Rows[ind].ItemArray[0].ToString();
                cm.DateAdded = decodeToDateTime(this.differentRemoteTableForMessages.Rows[ind].ItemArray[1].ToString());
                cm.ContactID = this.differentRemoteTableForMessages.Rows[ind].ItemArray[2].ToString();
                cm.DisplayName = this.differentRemoteTableForMessages.Rows[ind].ItemArray[3].ToString();
                cm.Status = this.differentRemoteTableForMessages.Rows[ind].ItemArray[4].ToString();
            }

            return cm;
        }
         #endregion

         #region OnepersonMessageTable
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void differentOneRemoteMessages_update(string contactID)
         {
             #region request
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_contactID", contactID);
                string request = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayname, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory where";

                request += " contactID = @par_contactID order by dateadded asc";

                this.oneRemoteMessagesTable = this.executeDataQuery(request, parameters);
             #endregion
         }
         #endregion

         #region OneMessageTable
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public ChatMessage getMessageWithID(string messageHistoryId)
         {
             this.oneMessageTable_update(messageHistoryId);
             return this.getChatItemAtInd(0, EMessageTableType.httOneItemTable);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void oneMessageTable_update(string messageHistoryId)
         {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_id", messageHistoryId);

            string request = "Select ID, dateAdded, incoming, messageText, status, address, addressInt, displayname, contactID, messID, attID, attType, pathThumb, pathFull, custom1, custom2 from ChatHistory where id = @par_id;";
             
             this.oneMessageTable = executeDataQuery(request, parameters);
         }
         #endregion

         #region GetNewConversationCount
#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int getNewThreadsCount(DateTime startTime)
         {
             int count = 0;
             
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_status", "New");
                parameters.Add("@par_date", convertDateTimeToSort(startTime));

                string request = "Select ID from ChatHistory where status = @par_status and dateAdded >= @par_date GROUP BY contactID;";

                DataTable dt = executeDataQuery(request, parameters);
                if (dt == null)
                {
                    count = 0;
                }
                else
                {
                    count = dt.Rows.Count;
                }

             return count;
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int getCountWithStatus(Contact cont, string theStatus)
         {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_status", theStatus);

            int count = 0;

            string request = "select count(ind) from chathistory where status = @par_status";

            if (cont != null)
            {
                parameters.Add("@par_contactID", cont.Id);
                request += " and contactID = @par_contactID;";
            }
            else
            {
                request += ";";
            }

            DataTable dt = this.executeDataQuery(request, parameters);

            if (dt != null)
            {
                try
                {
                    count = Convert.ToInt32(dt.Rows[0][0]);
                }
                catch {}
            }

            return count;
        }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void changeStatusForMessage(Contact cont, string oldStatus, string newStatus)
         {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_oldStatus", oldStatus);
                parameters.Add("@par_newStatus", newStatus);

                string request = "UPDATE chathistory SET status=@par_newStatus WHERE status=@par_oldStatus";

                if (cont != null)
                {
                    parameters.Add("@par_contactID", cont.Id);
                    request += " and contactID = @par_contactID;";
                }
                else
                {
                    request += ";";
                }

                this.executeCommand(request, parameters);
             }
         #endregion

         #region Cleaning chat

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public void removeMessageOne(string itemID)
         {
                if (String.IsNullOrEmpty(itemID))
                {
                return;
                }

                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_ID", itemID);


                string request = "delete from chatHistory where id = @par_ID;";

             this.executeCommand(request, parameters);
         }


#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int changeContactID(string displayName, string oldID, string newID)
         {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_newID", newID);
                parameters.Add("@par_oldID", oldID);
                parameters.Add("@par_displayName", displayName);

                string request = "UPDATE chatHistory SET contactID = @par_newID WHERE contactId = @par_oldID and displayName = @par_displayName;";

             return this.executeCommand(request, parameters);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int changeContactDisplayName(string contactID, string oldDisplayName, string newDisplayName)
         {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_contactID", contactID);
                parameters.Add("@par_oldDisplayName", oldDisplayName);
                parameters.Add("@par_newDisplayName", newDisplayName);

                string request = "UPDATE chatHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID and displayName = @par_oldDisplayName;";

             return this.executeCommand(request, parameters);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int changeContactDisplayName(string contactID, string newDisplayName)
         {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_contactID", contactID);
            parameters.Add("@par_newDisplayName", newDisplayName);
             
            string request = "UPDATE chatHistory SET displayName = @par_newDisplayName WHERE contactId = @par_contactID;";

            return this.executeCommand(request, parameters);
         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int changeContactIDformUnknown(string address, string newID, string newDisplayName)
         {
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("@par_address", "%"+address+"%");
                parameters.Add("@par_newID", newID);
                parameters.Add("@par_newDisplayName", newDisplayName);

               string request = "UPDATE chatHistory SET contactId = @par_newID, displayname = @par_newDisplayName WHERE address like @par_address and contactID like '%unknown%';";

             return this.executeCommand(request, parameters);

         }

#if (!LINUX)
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
         public int changeContactIDtoUnknown(string contactID)
         {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("@par_contactID", contactID);

            string request = "UPDATE chatHistory set contactid = 'unknown' || address where contactid = @par_contactID;";

             return this.executeCommand(request, parameters);
         }
    }
         #endregion
}
