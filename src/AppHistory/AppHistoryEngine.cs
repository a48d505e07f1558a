/*
 * Keeps an in-memory list of call history entries, keyed by string, in step with an SQLite history
 * store. It also resolves the contacts that those entries refer to. readFromDataBase rebuilds the
 * list from database groups: it drops entries whose contact no longer has a group, then resolves
 * or creates a contact for each group and merges the entry in through itemInsert. Contact-change
 * notifications (status, rename, delete, assignment of unknown history) call the store, then
 * either rebuild the list or refresh the matching entries' views. The `items` collection is shared
 * and guarded by `itemsMut`, so most methods take a snapshot under the mutex and do UI work after
 * releasing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Common.Interfaces;
using RennoZa.Common.Utils;
using RennoZa.Common.UI;

using RennoZa.Common.Interfaces;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using RennoZa.Common;
using RennoZa.Common.GlobalAccess;

using RennoZa.App;



// ====================================================================================================

namespace AppHistory
{
    internal partial class AppHistoryEngine<P, R, S, T> : HistoryEngine<P, R, S, T>, IContactFinder, IGlobalAccessHolder
        where P : HistoryItemDisplayBase, new()
        where R : HistoryItemDisplayBase, new()
        where S : HistoryItemDisplayBase, new()
        where T : GenericListDisplay<S, HistoryDataItem>, new()
    {
        // ---------------------
        #region Members
        // ---------------------

        protected AppCenter appCenter = null;
        /// <summary>
        /// Pushed to the edit and view controls by the public LanmeniaIIGlobalAccess setter, but
        /// only stored when set through the IGlobalAccessHolder interface.
        /// </summary>
        protected ILanmeniaIIGlobalAccess globalAccess = null;
        /// <summary>
        /// Held and forwarded the same way as globalAccess: the public setter passes it on to the
        /// controls, while the interface setter only stores it.
        /// </summary>
        protected ILanmeniaIIWebApiClient webApi = null;

        #endregion


        // ---------------------
        #region Construction/destruction
        // ---------------------

        public AppHistoryEngine() : base() 
        {
            // The parameterless constructor leaves the sort style alone and only takes the
            // AppCenter singleton.
            appCenter = AppCenter.Instance;
        }

        public AppHistoryEngine(System.Windows.Forms.Control _editView, System.Windows.Forms.Control _viewView, IPlaceholder _phText) :
            base(_editView, _viewView, _phText)
        {
            appCenter = AppCenter.Instance;
            // CurrentSortStyle is set through the type name, so it is a static value. Building an
            // engine with views therefore switches every HistoryDataItem to sort by date edited.
            HistoryDataItem.CurrentSortStyle = RennoZa.Common.Enumerations.EnumHistorySortStyle.ehssDateEdited;
        }

        #endregion
        // ---------------------
        #region Accessors
        // ---------------------


        public ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess
        {
            get { return globalAccess; }
            set 
            {
                // The value is stored first and then copied into each child control that also
                // implements IGlobalAccessHolder. A later change reaches the children only if it
                // goes through this public setter.
                globalAccess = value;
                // Ed and Vi are each checked on their own, so a null control, or one that does not
                // implement the interface, is skipped without an error.
                if (Ed is IGlobalAccessHolder)
                {
                    (Ed as IGlobalAccessHolder).LanmeniaIIGlobalAccess = globalAccess;
                }
                if (Vi is IGlobalAccessHolder)
                {
                    (Vi as IGlobalAccessHolder).LanmeniaIIGlobalAccess = globalAccess;
                }
            }
        }


        public ILanmeniaIIWebApiClient LanmeniaIIWebApi
        {
            get { return webApi; }
            set
            {
                // Stores the client and then forwards it to Ed and Vi, each only if it implements
                // IGlobalAccessHolder, the same way as the global-access setter.
                webApi = value;
                if (Ed is IGlobalAccessHolder)
                {
                    (Ed as IGlobalAccessHolder).LanmeniaIIWebApi = webApi;
                }
                if (Vi is IGlobalAccessHolder)
                {
                    (Vi as IGlobalAccessHolder).LanmeniaIIWebApi = webApi;
                }
            }
        }

        /// <summary>
        /// The explicit interface implementation only stores the value. Code that sets it through
        /// an IGlobalAccessHolder reference does not reach Ed or Vi, unlike the public property.
        /// </summary>
        ILanmeniaIIGlobalAccess IGlobalAccessHolder.LanmeniaIIGlobalAccess
        {
            get { return globalAccess; }
            set { globalAccess = value; }
        }

        /// <summary>
        /// This setter only stores the value and does not forward it; the public LanmeniaIIWebApi
        /// property is the one that also updates the child controls.
        /// </summary>
        ILanmeniaIIWebApiClient IGlobalAccessHolder.LanmeniaIIWebApi
        {
            get { return webApi; }
            set { webApi = value; }
        }
        // ---------------------
        #endregion
        // ---------------------
        #region Services
        // ---------------------

        public HistoryDataItem FindItemByContactId(string contactId)
        {
            // A null or empty id returns null at once, so an entry whose contact has an empty Id
            // can never be found here.
            if (string.IsNullOrEmpty(contactId))
                return null;

            // Unlike the other lookups, this scan does not take itemsMut. It returns the first
            // entry whose attached Contact has exactly this Id, using an ordinal, case-sensitive
            // compare.
            foreach (KeyValuePair<string, HistoryDataItem> it in items)
            {
                if (it.Value.Contact != null && string.Compare(it.Value.Contact.Id, contactId) == 0)
                {
                    return it.Value;
                }
            }

            return null;
        }

        // this method assumes that itemsMut is not blocked by anyone and will set and release itemsMut
        // unless another prerequisites, do not call within process item loops (i.e. looping items collection and setting itemsMut)
        public HistoryDataItem FindItemByContact(Contact contact)
        {
            // Both the display name and the Id must match. A contact with no display name is
            // treated as not findable, and null is returned before the mutex is taken.
            if (contact == null || string.IsNullOrEmpty(contact.DisplayName))
                return null;

            itemsMut.WaitOne();

            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value.Contact != null)
                {
                    // For entries with an attached Contact, the match uses that Contact's
                    // DisplayName and Id.
                    if (string.Compare(jpr.Value.Contact.DisplayName, contact.DisplayName) == 0 && string.Compare(jpr.Value.Contact.Id, contact.Id) == 0)
                    {
                        // Every return path releases itemsMut before leaving, so a caller can take
                        // the mutex again right after this returns.
                        itemsMut.ReleaseMutex();
                        return jpr.Value;
                    }
                }
                else
                {
                    // Entries without an attached Contact are matched on their own DisplayName and
                    // ContactID fields instead.
                    if (string.Compare(jpr.Value.DisplayName, contact.DisplayName) == 0 && string.Compare(jpr.Value.ContactID, contact.Id) == 0)
                    {
                        itemsMut.ReleaseMutex();
                        return jpr.Value;
                    }
                }
            }

            itemsMut.ReleaseMutex();
            return null;
        }

        // this method assumes that itemsMut is not blocked by anyone and will set and release itemsMut
        // unless another prerequisites, do not call within process item loops (i.e. looping items collection and setting itemsMut)
        public HistoryDataItem FindItemByContactPhone(Contact contact)
        {
            itemsMut.WaitOne();

            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                // The entry address is cut at the first "@" before comparing. For example
                // "5551234@host" becomes "5551234" and then equals a phone whose Number is
                // "5551234". An address without "@" is compared whole.
                string A = jpr.Value.Address;
                if (A.Contains("@"))
                {
                    A = A.Substring(0, A.IndexOf("@"));
                }

                // Each of the contact's phones is compared by exact string equality, and the first
                // entry that hits any phone is returned.
                for (int i = 0; i < contact.Phones.Count(); i++)
                {
                    if (A == contact.Phones.itemAt(i).Number)
                    {
                        itemsMut.ReleaseMutex();
                        return jpr.Value;
                    }
                }
            }

            itemsMut.ReleaseMutex();
            return null;
        }

        public override void itemInsert(HistoryDataItem item, bool selectItem)
        {
            // Entries without a Contact are ignored completely: they are neither added nor merged.
            if (item == null || item.Contact == null)
                return;

            // The contact lookup runs before itemsMut is taken here, because FindItemByContact
            // takes and releases the mutex itself.
            HistoryDataItem m = FindItemByContact(item.Contact);

            itemsMut.WaitOne();

            // An existing entry is found either by the same contact or by the same key. When the
            // first test succeeds, TryGetValue is not evaluated and m keeps the contact match.
            if (m != null || items.TryGetValue(item.Id, out m))   // read again (a second sign-in): the same entry
            {
                // The incoming item takes over the stored entry's Id, so the refresh below targets
                // the entry already in the list rather than a new key.
                item.Id = m.Id;

                // Fields are copied onto the stored entry only when the incoming item has the
                // later DateAdded. An older or equal item changes nothing except its own Id.
                if (m.DateAdded.Ticks < item.DateAdded.Ticks)
                    item.CopyTo(m);
            }
            else
            {
                // A new entry is added to the dictionary and to the list view. The view row that
                // is returned is registered with itemService as a listener.
                items.Add(item.Id, item);
                itemService.AddListener(itemListView.addItem(item, selectItem, false, false));
            }

            itemsMut.ReleaseMutex();

            // While refresh is suspended, as in readFromDataBase, the per-item view update is
            // skipped; listeners are still notified on every insert.
            if (!isSuspendedRefresh())
                itemService.updateView(item.Id);


            doUpdateListeners();
            System.Windows.Forms.Application.DoEvents();
        }

        public override void itemAddOrUpdate(HistoryDataItem item, bool selectItem)
        {
            // Entries whose address contains the configured voicemail prefix are dropped when they
            // are unanswered or dialed calls. Other call types to that address go through.
            if (item.Address.Contains(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.VOICEMAIL_PREFIX))
            {
                switch (item.CallType)
                {
                    case CallTypeE.CtCallNotAnswered:
                    case CallTypeE.CtCallDialed:
                        return;
                }
            }

            // currItem is set before the parameterless DBUpdateHistoryItem call, which takes no
            // item of its own.
            currItem = item;

            // The database write comes before the in-memory insert; the list is re-sorted after
            // every single add.
            DBUpdateHistoryItem();

            itemInsert(item, selectItem);

            SortItems();
        }

        public virtual int changeContactIDtoUnknown(String contactId)
        {
            // Returns the count reported by the store; RemoveContact uses a positive value as the
            // signal to reload the list.
            return SQLite3History.getInstance().changeHistoryContactIDtoUnknown(contactId);
        }


        public void RemoveContact(String contactID)
        {
            // Only one entry is looked up by contact id, and the method does nothing if there is
            // none.
            HistoryDataItem h = FindItemByContactId(contactID);
            if (h != null)
            {
                // The edit and view controls drop their item first when it belongs to this
                // contact, so they do not keep showing an entry that is about to leave the list.
                if (Ed != null && Ed.item != null && Ed.item.ContactID == contactID)
                {
                    Ed.item = null;
                }
                if (Vi != null && Vi.item != null && Vi.item.ContactID == contactID)
                {
                    Vi.item = null;
                }
                itemRemove(h);
                // The in-memory entry is removed before the database is changed. When the store
                // reports changed rows, the list is rebuilt from the database so the contact's
                // history comes back as it is now stored.
                if (changeContactIDtoUnknown(contactID) > 0)
                {
                    readFromDataBase();
                }
            }
        }

        public override void ActionDelete(HistoryDataItem item)
        {
            // The base deletion runs first and the database row is deleted afterwards, using the
            // same item.
            base.ActionDelete(item);

            DBDeleteHistoryItem(item);
        }

        protected override bool CalcItemVisiblityByFilter(HistoryDataItem filterItem, HistoryDataItem templateItem)
        {
            if (filterItem != null)
            {
                // A filter whose CallType is CtAll shows every entry, whatever its other fields
                // hold.
                if (filterItem.CallType == CallTypeE.CtAll)
                {
                    return true;
                }
            }

            if (filterItem != null)
            {
                // A filter that carries a Contact does a substring match on display names. For
                // example, a filter name "Ann" shows "Anna Novak". Entries without a contact are
                // hidden.
                if (filterItem.Contact != null)
                {
                    if (templateItem.Contact == null) return false;
                    return templateItem.Contact.DisplayName.Contains(filterItem.Contact.DisplayName);
                }
                else
                {
                    // Without a contact, each filter field acts as a wildcard when it is empty,
                    // CtNotSpecified or TimeSpan.Zero, and must otherwise equal the entry's field.
                    // For example, CallType CtCallDialed with every other field blank shows only
                    // dialed calls.
                    return (
                            (String.IsNullOrEmpty(filterItem.Address) || filterItem.Address == templateItem.Address) &&
                            (CallTypeE.CtNotSpecified == filterItem.CallType || filterItem.CallType == templateItem.CallType) &&
                            (String.IsNullOrEmpty(filterItem.Details) || filterItem.Details == templateItem.Details) &&
                            (TimeSpan.Zero == filterItem.Duration || filterItem.Duration == templateItem.Duration)
                            )
                            ;
                }
            }
            // A null filter shows everything.
            return true;
        }

        public override void ApplyFilterByCallType(CallTypeE callType)
        {
            // Only CallType is set on the template. The other fields count as wildcards in
            // CalcItemVisiblityByFilter only if they are empty, zero, CtNotSpecified and without a
            // contact.
            HistoryDataItem searchItem = new HistoryDataItem();

            searchItem.CallType = callType;

            ApplyFilter(searchItem);
        }

        public override void readFromDataBase()
        {
            SQLite3History history3 = SQLite3History.getInstance();

            // The grouped table is refreshed first, so the count and the reads by index below see
            // the current database state.
            history3.differentRemoteTableForCalls_update();
            // Layout, view refresh and sorting are all suspended while the list is rebuilt. They
            // are resumed in reverse at the end, followed by one sort and a filter refresh.
            ListParent.SuspendLayout();
            suspendViewRefresh();


            int count = history3.differentRemoteTableForCalls_getCount();
            IsSortSuspended = true;
            // The groups are copied into a list so the stale-entry check below can scan them many
            // times without going back to the store.
            List<HistoryDataItemGroup> bdfIterator = new List<HistoryDataItemGroup>();
            for (int i = 0; i < count; i++)
            {
                bdfIterator.Add(history3.differentRemoteTableForCalls_getItemAtInd(i));
            }


            List<HistoryDataItem> itemsToRemove = new List<HistoryDataItem>();

            itemsMut.WaitOne();
            // An entry is stale when its contact has no group with both the same ContactID and the
            // same DisplayName. Entries without a contact are never removed here.
            foreach (KeyValuePair<string, HistoryDataItem> bdf1 in items)
            {
                bool f_adding = true;
                Contact contact = bdf1.Value.Contact;
                if (contact != null)
                {
                    foreach (HistoryDataItemGroup bdf in bdfIterator)
                    {
                        if (bdf.ContactID == contact.Id && bdf.DisplayName == contact.DisplayName)
                        {
                            f_adding = false;
                        }
                    }
                    if (f_adding)
                    {
                        itemsToRemove.Add(bdf1.Value);
                    }
                }


            }
            itemsMut.ReleaseMutex();

            // Removal happens after the enumeration and after releasing itemsMut, because changing
            // a Dictionary during foreach throws InvalidOperationException.
            foreach (HistoryDataItem bdf in itemsToRemove)
            {
                itemRemove(bdf);
            }




            for (int i = 0; i < count; i++)
            {
                HistoryDataItemGroup item2 = history3.differentRemoteTableForCalls_getItemAtInd(i);
                if (item2 != null)
                {
                    // Loads the single-call table for this group and then reads its first row as
                    // the entry to insert.
                    history3.oneCallTable_update(item2.ID);
                    HistoryDataItem item3 = history3.getHistoryItemAtInd(0, EHistoryTableType.httOneItemTable);
                    Contact con = null;
                    // AddressInt picks number matching or SIP matching. Both first look only among
                    // contacts already in the list, without creating one.
                    if (item3.AddressInt)
                    {
                        con = getContactByInt(item3.Address, false, item3.ContactID);
                    }
                    else
                    {
                        con = getContactBySip(item3.Address, false, item3.ContactID);
                    }
                    // The external contact finder is asked next, with creation allowed, only if
                    // the local lookup failed and a finder is set.
                    if (con == null && contactFinder != null)
                    {
                        if (item3.AddressInt)
                        {
                            con = contactFinder.getContactByInt(item3.Address, true, item3.ContactID);
                        }
                        else
                        {
                            con = contactFinder.getContactBySip(item3.Address, true, item3.ContactID);

                            // For a SIP address that the finder still cannot resolve, a contact is
                            // built from the stored id and display name, with one Sip profile
                            // whose login is the address; that profile is made current.
                            if (con == null)
                            {
                                con = new Contact(item3.ContactID);
                                con.FirstName = item3.DisplayName;
                                con.LastName = "";
                                con.DisplayName = item3.DisplayName;
          
                                ContactItemProfile p1 = new ContactItemProfile();
                                p1.ContactID = con.Id;
                                p1.FirstName = con.FirstName;
                                p1.LastName = con.LastName;
                                p1.Login = item3.Address;
                                p1.Type = (int)EnumLoginType.ltSip;
                                p1.Label = "Sip";
                                con.Profiles.itemAdd(p1);
                                con.CurrentProfile = 0;
                            }
                        }
                    }


                    // As a last resort the local lookup runs again with creation allowed, which
                    // always returns a contact in the shown code, so con is not null below.
                    if (con == null)
                    {
                        con = item3.AddressInt ? getContactByInt(item3.Address, true, item3.ContactID) : getContactBySip(item3.Address, true, item3.ContactID);
                    }
                    item3.Contact = con;
                    item3.ContactID = con.Id;
                    // Display names are made to agree: a non-empty contact name overrides the
                    // entry's, otherwise the contact takes the entry's name.
                    if (!String.IsNullOrEmpty(con.DisplayName))
                    {
                        item3.DisplayName = con.DisplayName;
                    }
                    else
                    {
                        con.DisplayName = item3.DisplayName;
                    }
                    // itemInsert merges with an existing entry for the same contact or key instead
                    // of adding a duplicate.
                    itemInsert(item3, true);

                }
            }

            resumeViewRefresh();
            IsSortSuspended = false;
            SortItems();
            ListParent.ResumeLayout(true);
            RefreshFilter();
        }

        public void DeleteHistoryWithContact(String contactId)
        {
            SQLite3History history3 = SQLite3History.getInstance();
            // Deleting in the store is always followed by a full reload, so the in-memory list
            // drops that contact's entries.
            history3.deleteHistoryWithContact(contactId);
            readFromDataBase();
        }


        public void ApplyContactStatus(Contact contact, ContactStatus status)
        {
            // With an avatar, the full image is kept and a 42x42 bitmap is made as the icon.
            // Without one, both are cleared, so a status without an image removes an old avatar.
            if (status.AvatarImage != null)
            {
                contact.AvatarFull = status.AvatarImage;
                contact.AvatarIcon = new System.Drawing.Bitmap(status.AvatarImage, 42, 42);
            }
            else
            {
                contact.AvatarFull = null;
                contact.AvatarIcon = null;
            }

            contact.StatusLine = status.StatusLine;
            contact.CurrentState = status.Status;
        }


        public void OnContactStatusChanged(object sender, ContactStatusEventArgs e)
        {
            // A notification without a status is ignored. ApplyContactStatus reads status fields
            // and is not given null from here.
            if (e.ContactStatus == null)
                return;

            List<HistoryDataItem> itemsWithContact = new List<HistoryDataItem>();

            // Items are copied out under itemsMut, and the slower status work and view refreshes
            // run after the mutex is released.
            itemsMut.WaitOne();
            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value.Contact != null)
                {
                    itemsWithContact.Add(jpr.Value);
                }
            }
            itemsMut.ReleaseMutex();

            foreach (HistoryDataItem i in itemsWithContact)
            {
                Contact c = i.Contact;

                Boolean found = false;
                int currentProfileInd = c.CurrentProfile;
                // Contacts with a negative CurrentProfile are skipped completely, including the
                // per-profile loop below.
                if (currentProfileInd >= 0)
                {
                    //primary profile fill
                    ContactItemProfile p = c.Profiles.itemAt(currentProfileInd);
                    if (p != null)
                    {
                        // Only a match on the current profile's login copies the full status
                        // (avatar, status line, state) onto the contact itself.
                        if (String.Compare(p.Login, e.ContactID) == 0)
                        {
                            ApplyContactStatus(c, e.ContactStatus);
                            found = true;
                        }
                    }


                    // Every profile whose login matches gets its own state updated, the current
                    // profile included. Any match marks the entry for a refresh.
                    for (int ci = 0; ci < c.Profiles.Count(); ci++)
                    {
                        //loop check again
                        ContactItemProfile p2 = c.Profiles.itemAt(ci);
                        if (String.Compare(p2.Login, e.ContactID) == 0)
                        {
                            p2.CurrentState = e.ContactStatus.Status;
                            found = true;
                        }
                    }

                    if (found)
                    {
                        itemUpdateView(i);
                        // The edit and view panes are refreshed only when the changed entry is the
                        // one selected.
                        if (selectedItem == i)
                        {
                            itemUpdateEditView();
                            itemUpdateViewView();
                        }
                    }
                }
            }
        }




        // notification update services --->

        public void UpdateItemsOfContact(Contact contact)
        {
            // Entries are matched on their own ContactID, and only those that also have a Contact
            // attached are included.
            List<HistoryDataItem> itemsOfContact = new List<HistoryDataItem>();

            itemsMut.WaitOne();
            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value.Contact != null && jpr.Value.ContactID == contact.Id)
                {
                    itemsOfContact.Add(jpr.Value);
                }
            }
            itemsMut.ReleaseMutex();


            foreach (HistoryDataItem i in itemsOfContact)
            {
                // The contact's display name is pushed onto each matching entry before its view is
                // refreshed.
                if (i.DisplayName != contact.DisplayName)
                {
                    i.DisplayName = contact.DisplayName;
                }

                itemUpdateView(i);

                if (selectedItem == i)
                {
                    itemUpdateEditView();
                    itemUpdateViewView();
                }

            }
        }


        public virtual void UpdateContactDisplayName(Contact c)
        {
            if (c == null)
                return;

            // Entries are refreshed only when the store reports at least one renamed row;
            // RenameContact below works the same way.
            if (changeContactDisplayName(c.Id, c.DisplayName) > 0)
            {
                UpdateItemsOfContact(c);
            }
        }



        public virtual int changeContactIDformUnknown(String address, String contactId, String displayName)
        {
            // Returns the number of rows the store reports as changed;
            // AssignUnknownHistoryToContact adds these counts up.
            return SQLite3History.getInstance().changeHistoryContactIDformUnknown(address, contactId, displayName);
        }




        // idem po profilech a phonech a hledam history records a meni je
        public void AssignUnknownHistoryToContact(Contact contact)
        {
            if (contact == null)
                return;

            // i collects the rows changed across all calls. For example, two profiles and one
            // phone make five store calls, and any positive total triggers one reload.
            int i = 0;
            for (int x = 0; x < contact.Profiles.Count(); x++)
            {
                // Each profile is tried twice, once by its login and once by its display name, as
                // the address of unknown history.
                i += changeContactIDformUnknown(contact.Profiles.itemAt(x).Login, contact.Id, contact.DisplayName);
                i += changeContactIDformUnknown(contact.Profiles.itemAt(x).DisplayName, contact.Id, contact.DisplayName);
            }
            for (int x = 0; x < contact.Phones.Count(); x++)
            {
                i += changeContactIDformUnknown(contact.Phones.itemAt(x).Number, contact.Id, contact.DisplayName);
            }

            // The list is rebuilt only when at least one row changed.
            if (i > 0)
            {
                readFromDataBase();
            }
        }

        public virtual int changeContactDisplayName(String contactId, String displayName)
        {
            // The changed-row count returned here decides whether the callers refresh the
            // contact's entries.
            return SQLite3History.getInstance().changeHistoryContactDisplayName(contactId, displayName);
        }

        public void RenameContact(Contact c)
        {
            if (c == null)
                return;

            if (changeContactDisplayName(c.Id, c.DisplayName) > 0)
            {
                UpdateItemsOfContact(c);
            }
        }


        public int GetNewThreadsCount(DateTime since)
        {
            SQLite3History history3 = SQLite3History.getInstance();
            // A null store instance gives a count of zero instead of an exception.
            if (history3 == null)
                return 0;
            return history3.getNewThreadsCount(since);
        }

        // notification update services <---



        // contact finder --->

        // this method assumes that itemsMut is not blocked by anyone and will set and release itemsMut
        // unless another prerequisites, do not call within process item loops (i.e. looping items collection and setting itemsMut)
        public Contact getContactByID(String id, bool _createIfNotExist)
        {
            // Returns the Contact object already attached to a list entry, so callers share that
            // instance. Creation only makes a bare Contact with the id; it is not added to the
            // list.
            itemsMut.WaitOne();

            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value.Contact != null && string.Compare(jpr.Value.Contact.Id, id) == 0)
                {
                    itemsMut.ReleaseMutex();
                    return jpr.Value.Contact;
                }
            }

            itemsMut.ReleaseMutex();

            if (_createIfNotExist)
                return new Contact(id);

            return null;
        }


        // this method assumes that itemsMut is not blocked by anyone and will set and release itemsMut
        // unless another prerequisites, do not call within process item loops (i.e. looping items collection and setting itemsMut)
        public Contact getContactBySip(String sipAddress, bool _createIfNotExist, String contactId = "")
        {
            Contact c1;
            int i1, i2;
            ContactItemProfile p;
            ContactItemPhone ph;

            // A non-empty contactId is tried first, in a separate pass under its own lock, before
            // any address matching.
            if (!string.IsNullOrEmpty(contactId))
            {
                itemsMut.WaitOne();
                foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
                {
                    if (jpr.Value.Contact != null && string.Compare(jpr.Value.Contact.Id, contactId) == 0)
                    {
                        itemsMut.ReleaseMutex();
                        return jpr.Value.Contact;
                    }
                }
                itemsMut.ReleaseMutex();
            }

            itemsMut.WaitOne();

            // The second pass checks each attached contact's profile logins first, then its
            // phones. Phones count only when they are Sip-type, and the first contact that matches
            // is returned.
            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value != null)
                {
                    if (jpr.Value.Contact != null)
                    {
                        c1 = jpr.Value.Contact;
                        i1 = c1.Profiles.Count();

                        for (i2 = 0; i2 < i1; i2++)
                        {
                            p = c1.Profiles.itemAt(i2);
                            if (String.Compare(p.Login, sipAddress) == 0)
                            {
                                itemsMut.ReleaseMutex();
                                return c1;
                            }
                        }

                        i1 = c1.Phones.Count();

                        for (i2 = 0; i2 < i1; i2++)
                        {
                            ph = c1.Phones.itemAt(i2);
                            if (String.Compare(ph.Number, sipAddress) == 0 && ph.PhoneType == EnumPhoneType.Sip)
                            {
                                itemsMut.ReleaseMutex();
                                return c1;
                            }
                        }
                    }
                }
            }

            itemsMut.ReleaseMutex();




            // With creation allowed, the new contact uses contactId when one is given and is
            // marked Unknown.
            if (_createIfNotExist)
            {
                Contact c;

                if (!string.IsNullOrEmpty(contactId))
                {
                    c = new Contact(contactId);
                }
                else
                {
                    c = new Contact();
                }


                c.Unknown = true;

                // The new contact gets one Sip-type phone, built from a configuration setting and
                // the contact's own Id, appended to its phones; the contact is not added to the
                // list.
                ContactItemPhone phone = new ContactItemPhone(c.Id, RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT, 0, EnumPhoneType.Sip, c.Id, true, true, 0);
                c.Phones.itemAddEnd(phone);
                return c;
            }

            return null;
        }

        public Contact getContactByInt(String number, bool _createIfNotExist, String contactId = "")
        {
            Contact c1;
            int i1, i2;
            ContactItemProfile p;
            ContactItemPhone ph;

            // Same two-pass order as getContactBySip: first by contactId, then by address.
            if (!string.IsNullOrEmpty(contactId))
            {
                itemsMut.WaitOne();
                foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
                {
                    if (jpr.Value.Contact != null && string.Compare(jpr.Value.Contact.Id, contactId) == 0)
                    {
                        itemsMut.ReleaseMutex();
                        return jpr.Value.Contact;
                    }
                }
                itemsMut.ReleaseMutex();
            }

            itemsMut.WaitOne();

            foreach (KeyValuePair<string, HistoryDataItem> jpr in items)
            {
                if (jpr.Value != null)
                {
                    if (jpr.Value.Contact != null)
                    {
                        c1 = jpr.Value.Contact;
                        i1 = c1.Profiles.Count();

                        for (i2 = 0; i2 < i1; i2++)
                        {
                            p = c1.Profiles.itemAt(i2);
                            // Numbers are matched against profile Value here, not Login, and then
                            // against phones that are not Sip-type. A number stored only on a Sip
                            // phone is therefore not found by this method.
                            if (String.Compare(p.Value, number) == 0)
                            {
                                itemsMut.ReleaseMutex();
                                return c1;
                            }
                        }

                        i1 = c1.Phones.Count();

                        for (i2 = 0; i2 < i1; i2++)
                        {
                            ph = c1.Phones.itemAt(i2);
                            if (String.Compare(ph.Number, number) == 0 && ph.PhoneType != EnumPhoneType.Sip)
                            {
                                itemsMut.ReleaseMutex();
                                return c1;
                            }
                        }
                    }
                }
            }

            itemsMut.ReleaseMutex();






            // A created contact is marked Unknown and gets the number as a single Mobile-type
            // phone.
            if (_createIfNotExist)
            {
                Contact c;

                if (!string.IsNullOrEmpty(contactId))
                {
                    c = new Contact(contactId);
                }
                else
                {
                    c = new Contact();
                }


                c.Unknown = true;

                ContactItemPhone phone = new ContactItemPhone(c.Id, number, 0, EnumPhoneType.Mobile, c.Id, true, false, 0.050);
                c.Phones.itemAddEnd(phone);

                return c;
            }


            return null;
        }


        #endregion

    }
}
