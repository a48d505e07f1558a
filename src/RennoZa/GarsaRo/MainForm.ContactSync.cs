/*
 * Handles the Web API replies that drive server balancing, the full contact list sync and the
 * avatar files for the main form. Each request method builds a request, attaches a handler of this
 * form and queues it on a new WebSynch; the matching res method runs when the reply arrives. A
 * full read flows from ReadContactFromWebAPI to resUpdateAllContactsFromWebAPI, which updates
 * every contact, drops unsynchronized ones, resets the flags and calls CheckAvatars. From there
 * resCheckAvatars calls updateContactAvatar for each listed id, and resAddContactAvatar writes or
 * deletes that contact's avatar file. The methods share serverList, webContacts,
 * readAllContactsTriesCounter, the lvContacts and lvFriends lists, and the "ALC" app-data field
 * that findGlobalALC reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using RennoZa.GarsaRo.Common;

using RennoZa.Common.Logger;
using RennoZa.Common.Threads;
using RennoZa.Common.Messaging;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Contacts;
using RennoZa.Common;
using RennoZa.Common.Interfaces;
using RennoZa.App;
using RennoZa.DraneVex;
using RennoZa.GarsaRo.Helpers;
using RennoZa.LanmeniaII.Common;

namespace RennoZa.GarsaRo
{
    partial class MainForm
    {

#region Web Api

        /// <summary>
        /// Takes the server list from a successful balancing reply and marks balancing complete in
        /// loginCond; otherwise it waits and asks again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resBalancing(BalancingRequest res)
        {
            CommonLogger.Debug("MainForm.WeApi, resBalancing(WebProgressData): Called");

            // All three checks are needed because the reply data and its servers list may each be
            // null even with code 200.
            if (res.ResCode == 200 &&
                    res.connectorProgressData() != null &&
                        res.connectorProgressData().servers != null)
            {
                if (serverList != null)
                {
                    // The previous list is emptied and dropped before the new reply's list takes
                    // its place.
                    serverList.Clear();
                    serverList = null;
                }

                CommonLogger.Debug("MainForm.WeApi, resBalancing(WebProgressData): Parsing servers");
                serverList = res.connectorProgressData().servers;
                // serverList must already hold the new list here, since getRegDomain indexes into
                // it to pick the domain for user 0.
                appCe.setDomain(getRegDomain(appCe.getUsername(0)));
            }

            // A failed reply still counts as complete when a list from an earlier reply is kept.
            if (serverList != null)
            {
                CommonLogger.Debug("MainForm.WebApi, resBalancing(WebProgressData): setting loginCond.Balancing to true");
                this.loginCond.IsBalancingComplete = true;
            }
            else
            {
                CommonLogger.Debug("MainForm.WeApi, resBalancing(WebProgressData): resending ballancing");
                // Blocks the calling thread for two seconds before resending; this repeats on
                // every reply until a server list is held.
                System.Threading.Thread.Sleep(2000);
                sendWepApiBalancing();
            }

            CommonLogger.Debug("MainForm.WeApi, resBalancing(WebProgressData): Finished");
        }

        /// <summary>
        /// Builds an id from a fresh Guid and the current tick count, returned as lowercase hex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string generateUniqueID()
        {
            CommonLogger.Debug("MainForm.WeApi, generateUniqueID(): Called");

            Int64 hashCode = 1;
            Int64 timeStamp = -1;

            Guid g = Guid.NewGuid();
            byte[] hashedBytes = g.ToByteArray();

            foreach (byte b in hashedBytes)
            {
                // Each byte contributes a factor of b + 1, so a zero byte leaves the product as it
                // is and a byte of 255 multiplies it by 256.
                hashCode = hashCode * (b + 1);
            }

            // Loops until a non-negative tick count is read; any exception from reading the clock
            // is swallowed and the read is tried again.
            do
            {
                try
                {
                    timeStamp = System.DateTime.Now.Ticks;
                }
                catch
                {
                }
            }
            while (timeStamp < 0);

            CommonLogger.Debug("MainForm.WeApi, generateUniqueID(): finished");
            // The difference is formatted with "x", so 255 gives "ff" and a negative Int64 prints
            // as its 16-digit two's complement form.
            return string.Format("{0:x}", hashCode - timeStamp);
        }

        /// <summary>
        /// Queues an authorize request whose result goes to resDelegate, passed in a different
        /// handler slot than the read requests below use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void WebApiAuthorize(string login, string pass, string clientKeyId, Action<AuthorizeRequest> resDelegate)
        {
            CommonLogger.Debug("MainForm.WeApi, WebApiAuthorize(String, String, WebProgressDelegate): Called");

            WebSynch sync = new WebSynch();

            AuthorizeRequest req = new AuthorizeRequest(clientKeyId, login, pass);
            req.setResultHandlers(null, null, resDelegate, this);

            sync.addRequest(req);

            CommonLogger.Debug("MainForm.WeApi, WebApiAuthorize(String, String, WebProgressDelegate): finished");
            return;
        }

        /// <summary>
        /// Starts the full contact read; the reply is handled by resUpdateAllContactsFromWebAPI.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadContactFromWebAPI(string myUserID)
        {
            CommonLogger.Debug("MainForm.WeApi, ReadContactFromWebAPI(String): Called");

            WebSynch sync = new WebSynch();

            // The body is built by concatenation with myUserID unquoted, so it is valid JSON only
            // when the id is numeric text, for example "42" gives {"id":42}.
            ReadContactsRequest req = new ReadContactsRequest(appCe.getUsername(0), appCe.getUsername(0), appCe.getData(0), "{\"id\":" + myUserID + "}");
            req.setResultHandlers(resUpdateAllContactsFromWebAPI, this, null, null);

            sync.addRequest(req);

            CommonLogger.Debug("MainForm.WeApi, ReadContactFromWebAPI(String): finished");
            return;
        }

        /// <summary>
        /// Asks which contacts have avatars changed since the stored ALC time; the reply goes to
        /// resCheckAvatars.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckAvatars()
        {
            CommonLogger.Debug("MainForm.WeApi, CheckAvatars(): Called");

            // With no stored or parsable ALC value this is 1900-01-01, so the server is asked
            // about every avatar.
            DateTime newAvatarsDate = findGlobalALC();

            WebSynch sync = new WebSynch();

            CheckAvatarsRequest req = new CheckAvatarsRequest(appCe.getUsername(0), appCe.getUsername(0), appCe.getData(0), newAvatarsDate);
            req.setResultHandlers(resCheckAvatars, this, null, null);

            sync.addRequest(req);

            CommonLogger.Debug("MainForm.WeApi, CheckAvatars(): finished");
            return;
        }

        /// <summary>
        /// Requests the avatar of one contact id; resAddContactAvatar saves or removes the file. An
        /// empty or null id is only logged differently and is still sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void updateContactAvatar(string myContactId, DateTime curAlc)
        {
            if (!string.IsNullOrEmpty(myContactId))
            {
                CommonLogger.Debug("MainForm.WeApi, getContactAvatar(String, DateTime): Called with myContactId = " + myContactId);
            }
            else
            {
                CommonLogger.Debug("MainForm.WeApi, getContactAvatar(String, DateTime): Called with myContactId = null");
            }

            WebSynch sync = new WebSynch();

            ContactAvatarRequest req = new ContactAvatarRequest(appCe.getUsername(0), appCe.getUsername(0), appCe.getData(0), myContactId, 0, 0);
            req.setResultHandlers(resAddContactAvatar, this, null, null);

            sync.addRequest(req);

            CommonLogger.Debug("MainForm.WeApi, getContactAvatar(String, DateTime): finished");
            return;
        }

        /// <summary>
        /// Maps a phone number to a server DNS name through the index appCe returns, falling back
        /// to a fixed domain when the index is negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getRegDomain(string phoneNo)
        {
            CommonLogger.Debug("MainForm.WeApi, getRegDomain(String): called");

            int pos = appCe.getDestIndex(phoneNo);
            if (pos >= 0)
            {
                CommonLogger.Debug("MainForm.WeApi, getRegDomain(String): finished with found value");
                // Requires serverList to be non-null and pos to be within its range.
                return this.serverList[pos].dns;
            }

            CommonLogger.Debug("MainForm.WeApi, getRegDomain(String): finished with default value");
            return "s1.voiceservice.example";
        }

        /// <summary>
        /// Stores or clears one contact's avatar file depending on the reply code; any other code
        /// leaves the file and dstatusManager as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resAddContactAvatar(ContactAvatarRequest res)
        {
            CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): called");

            if (res.ResCode == 200 &&
                 res.responseImage() != null) //response code -> 200, data -> found
            {
                CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): new avatar section entered");

                Bitmap image = res.responseImage();

                // Avatars live in the Avatars folder under appCe.dataFolder; CreateDirectory does
                // nothing if the folder already exists.
                string avDir = System.IO.Path.Combine(appCe.dataFolder, "Avatars");
                if (!System.IO.File.Exists(avDir))
                {
                    System.IO.Directory.CreateDirectory(avDir);
                }

                // The file name is the contact id passed through StringCipher.EncryptPath, so the
                // same id always maps to the same file.
                string fileName = StringCipher.EncryptPath(res.getCID(), "PATH_CIPHER_KEY_PLACEHOLDER");
                string avFileName = System.IO.Path.Combine(avDir, fileName + ".jpg");

                try
                {
                    if (System.IO.File.Exists(avFileName))
                    {
                        CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): deleting old file");
                        // The old file is removed first so the save below writes a fresh file
                        // under the same name.
                        System.IO.File.Delete(avFileName);
                    }
                    CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): saving new file");
                    image.Save(avFileName);

                    CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): dstatusManager.updateAvatar() calling");
                    // dstatusManager is told the new path with the current UTC time; it is reached
                    // only after a successful save.
                    dstatusManager.updateAvatar(res.getCID(), avFileName, DateTime.UtcNow);
                }
                catch (Exception ex)
                {
                    // A failed delete or save ends the method here and dstatusManager is not
                    // updated.
                    CommonLogger.Warn("MainForm.WeApi, resAddContactAvatar(WebProgressData): avatar file operiation error", ex);
                    return;
                }
            }
            else if (res.ResCode == 404) //404-> No avatar for contactID
            {
                CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): no avatar section entered");

                // For a 404 the same path is worked out so any stored avatar for that contact can
                // be removed.
                string avDir = System.IO.Path.Combine(appCe.dataFolder, "Avatars");
                if (!System.IO.File.Exists(avDir))
                {
                    System.IO.Directory.CreateDirectory(avDir);
                }

                string fileName = StringCipher.EncryptPath(res.getCID(), "PATH_CIPHER_KEY_PLACEHOLDER");
                string avFileName = System.IO.Path.Combine(avDir, fileName + ".jpg");

                try
                {
                    if (System.IO.File.Exists(avFileName))
                    {
                        CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): deleting old file");
                        System.IO.File.Delete(avFileName);
                    }

                    CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): dstatusManager.updateAvatar() calling");
                    // An empty path is passed to clear the contact's avatar in dstatusManager.
                    dstatusManager.updateAvatar(res.getCID(), "", DateTime.UtcNow);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("MainForm.WeApi, resAddContactAvatar(WebProgressData): avatar file operiation error", ex);
                    return;
                }
            }

            CommonLogger.Debug("MainForm.WeApi, resAddContactAvatar(WebProgressData): finished");
            return;
        }

        /// <summary>
        /// Removes duplicate ids from the changed-avatar list, stores the current time as the new
        /// ALC and requests each remaining avatar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resCheckAvatars(CheckAvatarsRequest res)
        {
            CommonLogger.Debug("MainForm.WeApi, processAvatars(WebProgressData): called");

            if (res.ResCode == 200 && res.checkAvatars() != null) //response code -> 200, data -> found
            {
                List<ATcheck> myAvList = res.checkAvatars();
                myAvList.Sort();

                // For each entry, every later entry with the same l is removed, so the first one
                // of each id is kept; for l values 5, 5, 7 the list becomes 5, 7.
                int i = 0;
                while (i < myAvList.Count - 1)
                {
                    int j = i + 1;
                    while (j < myAvList.Count)
                    {
                        if (myAvList[i].l == myAvList[j].l)
                        {
                            myAvList.RemoveAt(j);
                        }
                        else
                        {
                            j++;
                        }
                    }
                    i++;
                }

                // ALC is saved with DateTime.Now.ToString() and read back by Convert.ToDateTime in
                // findGlobalALC, both under the current culture.
                DateTime allContactsDate = DateTime.Now;
                SQLite3UserAppData.getInstance().UpdateAppDataField("ALC", allContactsDate.ToString());

                for (int i1 = 0; i1 < myAvList.Count; i1++)
                {
                    CommonLogger.Debug("MainForm.WeApi, getContactAvatar(myAvList[i].l.ToString(), currALC): calling");
                    // The loop index is i1, not i, which still holds the dedup loop's final value.
                    updateContactAvatar(myAvList[i1].l.ToString(), allContactsDate);
                }
            }

            CommonLogger.Debug("MainForm.WeApi, processAvatars(WebProgressData): finished");
            return;
        }

        /// <summary>
        /// Adds or updates the contact from a successful add reply, resubscribes account 0 and
        /// requests an avatar for each of the contact's profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resAddContact(AddContactRequest res)
        {
            CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): called");

            if (res.ResCode == 200) //response code -> 200
            {
                // Any exception here, including one from parsing the reply contact, is logged and
                // the method finishes normally.
                try
                {
                    CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): Trying to parse contact");
                    CTcontact newContact = res.responseContact();

                    CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): updateOneContactFromWebApi(newContact) calling");
                    Contact c = updateOneContactFromWebApi(newContact, true);
                    
                    CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): appCe.sendSubscribe(0) calling");
                    appCe.sendSubscribe(0);

                    foreach (ContactItemProfile cip in c.Profiles)
                    {
                        CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): getContactAvatar(cip.Login, DateTime.Now) calling");
                        updateContactAvatar(cip.Login, DateTime.Now);
                    }
                }
                catch(Exception ex)
                {
                    CommonLogger.Warn("MainForm.WeApi, resAddContact(WebProgressData): error processing new contact", ex);
                }
            }

            CommonLogger.Debug("MainForm.WeApi, resAddContact(WebProgressData): finished");
            return;
        }

        /// <summary>
        /// Applies a full contact read: every web contact is merged into the lists, then the rest
        /// are dropped, flags are reset, avatars are checked and lists are sorted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void resUpdateAllContactsFromWebAPI(ReadContactsRequest res)
        {
            CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): called");

            if (res.ResCode == 200 && res.responseContactsArray() != null) //response code -> 200, data -> found
            {
                // Sorting is suspended so each added or updated contact does not re-sort the
                // lists; it is turned back on and run once after the loop.
                this.lvContacts.IsSortSuspended = true;
                this.lvFriends.IsSortSuspended = true;

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): parsing contact list");
                //Holds all contacts read from the web database
                webContacts = res.responseContactsArray();

                int k = 0;

                DateTime nowt, previt;
                foreach (CTcontact ct in webContacts) //Extract all contact from array to be processed by Visual Part
                {
                    previt = DateTime.Now;
                    CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): updateOneContactFromWebApi(con) calling");
                    // false is passed here where resAddContact passes true for a single new
                    // contact.
                    updateOneContactFromWebApi(ct, false);
                    nowt = DateTime.Now;

                    long sub_us = (nowt.Ticks - previt.Ticks) / 10000;
                    k++;

                    // Lets the form process pending UI messages between contacts so a long list
                    // does not freeze the window.
                    Application.DoEvents();
                }

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): removeNotSynhronizedContacts() calling");
                // Removes contacts whose Synchronized flag is still false after the loop; this
                // must come before the reset below or nothing would be removed.
                removeNotSynhronizedContacts();

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): markContactNotSynchronized() calling");
                // Resets every flag in the database and both lists so the next full read starts
                // from false again.
                markContactNotSynchronized();

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): CheckAvatars() calling");
                CheckAvatars();

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): processing engines");
                this.lvContacts.IsSortSuspended = false;
                this.lvContacts.SortItems();
                this.lvFriends.IsSortSuspended = false;
                this.lvFriends.SortItems();

                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): updateOneContactFromWebApi(con) calling");
                // Resubscribes account 0 once the contact lists are complete and sorted.
                appCe.sendSubscribe(0);
            }
            else
            {
                CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): error reading contacts");
                // A failed or empty reply schedules another read on a new thread until the counter
                // reaches 10; after that no more reads are started from here.
                readAllContactsTriesCounter++;

                if (readAllContactsTriesCounter < 10)
                {
                    CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): starting delayed request, i=" + readAllContactsTriesCounter.ToString());
                    StartDelayedReadContacts();
                }
                else
                {
                    CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): starting delayed request max counetr reached, no more retrays");
                }
            }

            CommonLogger.Debug("MainForm.WeApi, UpdateAllContactsFromWebAPI(WebProgressData): finished");
            return;
        }

        /// <summary>
        /// Each call starts a new named thread running delayedReadContactsTmrFunc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartDelayedReadContacts()
        {
            System.Threading.Thread oThr  = new System.Threading.Thread(new System.Threading.ThreadStart(delayedReadContactsTmrFunc));
            oThr.Name = "DelayedReadContacts";
            oThr.Start();
        }

        /// <summary>
        /// Finds a contact by id only in lvContacts and removes it everywhere; an empty id or no
        /// match only logs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //Functions for work with contact list and contact list structures
        public void removeContact(string contactId)
        {
            CommonLogger.Debug("MainForm.WeApi, removeContact(contactId): called");

            if (String.IsNullOrEmpty(contactId))
            {
                CommonLogger.Debug("MainForm.WeApi, removeContact(contactId): contactId empty, exiting");
                return;
            }

            Contact c = this.lvContacts.itemFindById(contactId);
            if (c != null)
            {
                CommonLogger.Debug("MainForm.WeApi, removeContact(contactId): removing contact");
                removeContact(c);
            }
            else
            {
                CommonLogger.Debug("MainForm.WeApi, removeContact(contactId): no contact found for removal");
            }

            CommonLogger.Debug("MainForm.WeApi, removeContact(contactId): finished");
        }

        /// <summary>
        /// Removes the contact from both lists and deletes it from the contacts table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void removeContact(Contact oldContact)
        {
            CommonLogger.Debug("MainForm.WeApi, removeContact(oldContact): called");

            this.lvContacts.itemRemove(oldContact);
            this.lvFriends.itemRemove(oldContact);

            CommonLogger.Debug("MainForm.WeApi, removeContact(oldContact): removing from database, contacts table");
            SQLite3Contacts.getInstance().deleteContact(oldContact);

            CommonLogger.Debug("MainForm.WeApi, removeContact(oldContact): finished");
        }

        /// <summary>
        /// Collects the unsynchronized contacts under the lvContacts mutex and removes them only
        /// after the mutex is released, so Items is not changed while it is being enumerated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void removeNotSynhronizedContacts()
        {
            CommonLogger.Debug("MainForm.WeApi, removeNotSynhronizedContacts(): called");

            List<Contact> delList = new List<Contact>();

            this.lvContacts.ItemsMutWait();
            foreach (KeyValuePair<string, Contact> p in this.lvContacts.Items)
            {
                if (!p.Value.Synchronized)
                {
                    delList.Add(p.Value);
                }
            }
            this.lvContacts.ItemsMutRelease();

            for (int i = 0; i < delList.Count; i++)
            {
                removeContact(delList[i]);
            }

            CommonLogger.Debug("MainForm.WeApi, removeNotSynhronizedContacts(): finished");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void markContactNotSynchronized()
        {
            CommonLogger.Debug("MainForm.WeApi, markContactNotSynchronized(): called");

            // The database flags are cleared first, then each list's flags under its own mutex.
            SQLite3Contacts.getInstance().markAllNotSynchronized();

            this.lvContacts.ItemsMutWait();
            foreach (KeyValuePair<string, Contact> p in this.lvContacts.Items)
            {
                p.Value.Synchronized = false;
            }
            this.lvContacts.ItemsMutRelease();

            this.lvFriends.ItemsMutWait();
            foreach (KeyValuePair<string, Contact> p in this.lvFriends.Items)
            {
                p.Value.Synchronized = false;
            }
            this.lvFriends.ItemsMutRelease();

            CommonLogger.Debug("MainForm.WeApi, markContactNotSynchronized(): finished");
        }

        /// <summary>
        /// Returns the stored ALC time, or 1900-01-01 when the field is empty or cannot be parsed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DateTime findGlobalALC()
        {
            CommonLogger.Debug("MainForm.WeApi, findGlobalALC(): called");

            DateTime alc;
            string alcStr = SQLite3UserAppData.getInstance().getAppDataField("ALC");
            if (String.IsNullOrEmpty(alcStr))
            {
                alc = new DateTime(1900, 01, 01);
            }
            else
            {
                try
                {
                    // Parsing uses the current culture, matching how resCheckAvatars wrote the
                    // value with ToString().
                    alc = Convert.ToDateTime(alcStr);
                }
                catch
                {
                    alc = new DateTime(1900, 01, 01);
                }
            }

            CommonLogger.Debug("MainForm.WeApi, findGlobalALC(): finished");
            return alc;
        }

#endregion Web Api
    }
}
