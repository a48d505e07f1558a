/*
 * Keeps a keyed set of contacts on top of a generic item engine, and saves each delete, confirm,
 * apply and add/update to an SQLite contacts store through currItem. After saving, it refreshes
 * views and listeners. A separate group engine fills a dictionary mapping group id to name, which
 * the edit and view details share, and refills it whenever that engine reports an update. Lookup
 * methods turn SIP ids, phone numbers and profile logins back into contact keys while holding the
 * items mutex. Group filtering shows only the list views whose contact is in the chosen group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RennoZa.Common.Items;
using RennoZa.Common.Interfaces;
using RennoZa.Common.UI;

namespace RennoZa.Common.Contacts
{
    public class ContactsEngine<P, R, S, T> : GenericItemEngine<P, R, S, T, Contact>
        where P : ContactItemDisplayBase, new()
        where R : ContactItemDisplayBase, new()
        where S : ContactItemDisplayBase, new()
        where T : GenericListDisplay<S, Contact>, new()
    {
        /// <summary>
        /// Maps group id to the group's FirstName. The constructor hands this same instance to
        /// itemEditDetails and itemViewDetails, so it is cleared and refilled in place rather than
        /// replaced.
        /// </summary>
        protected Dictionary<string, string> groupsList;
        protected IItemEngine<Group> myGroupsEngine;
        public IItemEngine<Group> MyGroupsEngine
        {
            // The listener is registered only when the reference changes, so setting the same
            // engine twice does not register updateGroupsFromEngine twice. A non-null engine is
            // required because it is used immediately.
            set
            {
                if(myGroupsEngine != value)
                {
                    myGroupsEngine = value;
                    myGroupsEngine.addUpdateListener(updateGroupsFromEngine);
                    updateGroupsFromEngine();
                }
            }
        }
        protected string groupFilterApplied;
        public EContactFilterType FilterType;

        /// <summary>
        /// Leaves groupsList, groupFilterApplied and the details' group lists unset, so
        /// group-related members depend on the other constructor.
        /// </summary>
        public ContactsEngine()
        {
        }
        public ContactsEngine(Control listParent, Control editsParent, IPlaceholder editsPlaceholder)
            : base(listParent, editsParent, editsPlaceholder)
        {
            groupsList = new Dictionary<string, string>();
            itemEditDetails.groupsList = groupsList;
            itemViewDetails.groupsList = groupsList;
            groupFilterApplied = "";
            // New engines start in group-filter mode, the only mode ApplyFilter acts on.
            FilterType = EContactFilterType.ECgroups;
        }

        /// <summary>
        /// Does nothing when no contact is selected, so callers need not check currItem first.
        /// </summary>
        public virtual void DBupdateContact()
        {
            if (currItem != null)
            {
                SQLite3Contacts.getInstance().updateContact(currItem);
            }
        }
        public void DBdeleteContact()
        {
            if (currItem != null)
            {
                SQLite3Contacts.getInstance().deleteContact(currItem);
            }
        }
        public override void actionDelete()
        {
            // The database row is removed first, while currItem still refers to the contact being
            // deleted.
            DBdeleteContact();
            base.actionDelete();
        }

        public override void actionOK()
        {
            DBupdateContact();
            base.actionOK();
        }
        public override void actionApply()
        {
            // currItem must be non-null here and below, since it is dereferenced without a check.
            currItem.DateEdited = DateTime.Now;
            DBupdateContact();
            base.actionApply();
            // Filtering to the edited contact's own group keeps that contact visible after the
            // edit, even if its group changed.
            ApplyFilter(currItem.GroupID);    // update view
            // Selects and highlights the contact's group in the group engine, so that engine must
            // already be set. The loop stops at the first key match.
            foreach(KeyValuePair<string, Group> keyValuePair in myGroupsEngine.Items)
            {
                if(keyValuePair.Key == currItem.GroupID)
                {
                    myGroupsEngine.selectItem(keyValuePair.Value);
                    myGroupsEngine.setHighlited(keyValuePair.Value);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true when any phone number of any contact starts with user. For example, "123"
        /// matches "12345" but not "0123". An empty user matches any contact that has at least one
        /// phone, because IndexOf("") returns 0.
        /// </summary>
        public override bool IsUserPresent(string user)
        {
            foreach (KeyValuePair<string, Contact> keyValuePair in items)
            {
                for (int i = 0; i < keyValuePair.Value.Phones.Count(); i++)
                {
                    if (keyValuePair.Value.Phones.itemAt(i).Number.IndexOf(user)==0)
                    {
                        return true;
                    }
                }
            }
            return(false);
        }

        /// <summary>
        /// Deleted contacts are collected under the mutex and deleted afterwards, so the dictionary
        /// is not changed while it is being enumerated. The loop runs in reverse, so currItem ends
        /// as list[0].
        /// </summary>
        public override void removeDeleted()
        {
            List<Contact> list = new List<Contact>();
            itemsMut.WaitOne();
            foreach (KeyValuePair<string, Contact> keyValuePair in items)
            {
                if (keyValuePair.Value.Deleted)
                {
                    list.Add(keyValuePair.Value);
                }
            }
            itemsMut.ReleaseMutex();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                currItem = list[i];
                actionDelete();
            }
        }

        /// <summary>
        /// Returns the number of the contact's first SIP-type phone. It returns "" when the id is
        /// unknown or the contact has no SIP phone.
        /// </summary>
        public string getSipIDbyID(string ID)
        {
            string fromSipID = "";
            itemsMut.WaitOne();
            if (!items.ContainsKey(ID))
            {
                itemsMut.ReleaseMutex();
                return fromSipID;
            }
            Contact contact = items[ID];
            // The mutex is released before the phones are read, so only the dictionary lookup is
            // protected.
            itemsMut.ReleaseMutex();
            for (int i = 0; i < contact.Phones.Count(); i++)
            {
                ContactItemPhone phone = contact.Phones.itemAt(i);
                if (phone.PhoneType == EnumPhoneType.Sip)
                {
                    return phone.Number;
                }
            }
            return (fromSipID);
        }

        /// <summary>
        /// Returns the key of the first contact whose SIP phone number or profile login equals
        /// newSipID. A contact whose key equals newSipID only sets a fallback value. Scanning
        /// continues, and a later match on another contact is returned instead.
        /// </summary>
        public string getIDbySipID(string newSipID)
        {
            string ID = "";
            itemsMut.WaitOne();
            foreach (KeyValuePair<string, Contact> keyValuePair in items)
            {
                if (keyValuePair.Key == newSipID)
                {
                    ID = newSipID;
                }
                else
                {
                    for (int j = 0; j < keyValuePair.Value.Phones.Count(); j++)
                    {
                        ContactItemPhone phone = keyValuePair.Value.Phones.itemAt(j);
                        if (phone.PhoneType == EnumPhoneType.Sip && phone.Number == newSipID)
                        {
                            ID = keyValuePair.Key;
                            itemsMut.ReleaseMutex();
                            return ID;
                        }
                    }
                    for (int k = 0; k < keyValuePair.Value.Profiles.Count(); k++)
                    {
                        ContactItemProfile profile = keyValuePair.Value.Profiles.itemAt(k);
                        if (profile.Login == newSipID)
                        {
                            ID = keyValuePair.Key;
                            itemsMut.ReleaseMutex();
                            return ID;
                        }
                    }
                }
            }
            itemsMut.ReleaseMutex();
            return (ID);
        }
        /// <summary>
        /// Matches only non-SIP phones, by exact number, and returns "" when nothing matches.
        /// </summary>
        public string getIDbyPhone(string newPhone)
        {
            string ID = "";
            itemsMut.WaitOne();
            foreach (KeyValuePair<string, Contact> keyValuePair in items)
            {
                for (int j = 0; j < keyValuePair.Value.Phones.Count(); j++)
                {
                    ContactItemPhone phone = keyValuePair.Value.Phones.itemAt(j);
                    if (phone.PhoneType != EnumPhoneType.Sip && phone.Number == newPhone)
                    {
                        ID = keyValuePair.Key;
                        itemsMut.ReleaseMutex();
                        return ID;
                    }
                }
            }
            itemsMut.ReleaseMutex();
            return ID;
        }

        /// <summary>
        /// Like getIDbyPhone, but any phone type matches, SIP included.
        /// </summary>
        public string getIDbyAddress(string newAddress)
        {
            string ID = "";
            itemsMut.WaitOne();
            foreach (KeyValuePair<string, Contact> keyValuePair in items)
            {
                for (int j = 0; j < keyValuePair.Value.Phones.Count(); j++)
                {
                    ContactItemPhone phone = keyValuePair.Value.Phones.itemAt(j);
                    if (phone.Number == newAddress)
                    {
                        ID = keyValuePair.Key;
                        itemsMut.ReleaseMutex();
                        return ID;
                    }
                }
            }
            itemsMut.ReleaseMutex();
            return ID;
        }

        public override void itemAddOrUpdate(Contact newItem, bool visible)
        {
            itemsMut.WaitOne();
            try
            {
            // Updating an existing id copies newItem into the stored instance rather than swapping
            // it. This keeps existing views bound to the same object, and it also revives the
            // contact by clearing Deleted.
            if (newItem != null && items.ContainsKey(newItem.Id))
            {
                Contact contact = items[newItem.Id];
                contact.Deleted = false;
                newItem.CopyTo(contact);
                currItem = contact;
            }
            else
            {
                currItem = newItem;
                items.Add(currItem.Id, currItem);
                // A new contact gets a list view, which is registered with itemService.
                itemService.AddListener(itemListView.addItem(currItem, visible));
            }
            }
            finally
            {
            itemsMut.ReleaseMutex();
            }
            // Persistence, view refresh and listener notification run after the mutex is released,
            // so they never run while the lock is held.
            DBupdateContact();
            itemUpdateView(currItem);
            doUpdateListeners();
        }
        public void updateGroupsFromEngine()
        {
            // Clearing first drops groups removed from the group engine. Adding afterwards cannot
            // hit duplicates, because the source keys are unique.
            groupsList.Clear();
            myGroupsEngine.ItemsMutWait();
            foreach (KeyValuePair<string, Group> keyValuePair in myGroupsEngine.Items)
            {
                groupsList.Add(keyValuePair.Key, keyValuePair.Value.FirstName);
            }
            myGroupsEngine.ItemsMutRelease();
        }

        public override void setHighlited(Contact item)
        {
            base.setHighlited(item);
        }

        public override void ApplyFilter(string newFilter)
        {
            switch (FilterType)
            {
                case EContactFilterType.ECgroups:
                    // A null or empty filter falls back to the "Buddy" group. For example,
                    // ApplyFilter("") shows only contacts whose GroupID is "Buddy".
                    if(String.IsNullOrEmpty(newFilter))
                    {
                        newFilter = "Buddy";
                    }
                    groupFilterApplied = newFilter;
                    foreach (KeyValuePair<string, S> keyValuePair in itemListView.views)
                    {
                        S view = keyValuePair.Value;
                        if (keyValuePair.Value.item.GroupID == newFilter)
                        {
                            view.Visible = true;
                        }
                        else
                        {
                            view.Visible = false;
                        }
                    }
                    break;
                // Name and date-added filter types leave view visibility as it was.
                case EContactFilterType.ECname:
                    break;
                case EContactFilterType.ECDateAdded:
                    break;
                default:
                    break;
            }
        }
    }
}
