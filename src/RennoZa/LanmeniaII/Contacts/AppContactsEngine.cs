/*
 * Keeps the application's in-memory contact list, filters it for display, applies presence updates
 * to contacts, and finds contacts by SIP address or number. Contacts live in the inherited items
 * dictionary keyed by Id and guarded by itemsMut; each method that walks the dictionary takes the
 * mutex around the walk. itemAddOrUpdate merges or inserts under the lock, then releases it before
 * writing to the database and refreshing status and views. It records the touched contact in the
 * shared currItem, which UpdateContactStatus then reads. The lookups can return new placeholder
 * contacts marked Unknown, and these are not added to items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RennoZa.Common.Enumerations;
using RennoZa.LanmeniaII.WebApi;
using RennoZa.Common.UI;
using RennoZa.Common.Contacts;
using System.Windows.Forms;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.App;

using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Engine;


namespace RennoZa.LanmeniaII.Contacts
{
    /// <summary>
    /// Generic over the three item display types and the list display type, which the base engine
    /// uses to build its views; it also exposes the web API and global access objects through
    /// ILanmeniaIIAccessProvider.
    /// </summary>
    internal class AppContactsEngine<P, R, S, T> : ContactsEngine<P, R, S, T>, IContactFinder, 
        
	ILanmeniaIIAccessProvider
        
        where P : ContactItemDisplayBase, new()
        where R : ContactItemDisplayBase, new()
        where S : ContactItemDisplayBase, new()
        where T : GenericListDisplay<S, Contact>, new()

	{
		#region Members


		/// <summary>
		/// When this is null, UpdateContactStatus does nothing, so added contacts keep whatever
		/// state they arrived with.
		/// </summary>
		public ContactStatusManager StatusManager;
		protected AppCenter m_AppCenter;

		protected ILanmeniaIIGlobalAccess m_GlobalAccess;

		protected LanmeniaIIWebApi m_WebApi;

        /// <summary>
        /// When true, itemAddOrUpdate skips DBupdateContact, so merged or added contacts exist only
        /// in memory.
        /// </summary>
        private bool m_SkipDatabaseUpdate;

		#endregion

		#region Constructors


		/// <summary>
		/// Database constructor. Only to be used when using as a datadase for contact data. This is not to be used as a engine.
		/// </summary>
		public AppContactsEngine()
			: base()
		{
			this.m_AppCenter = AppCenter.Instance;
		}
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="p_ContactSmallView">The control used for the compact contact view.</param>
        /// <param name="p_ContactLargeView">The control used for the detailed contact view.</param>
        /// <param name="p_Placeholder">The placeholder holding the views.</param>
        public AppContactsEngine(Control p_ContactSmallView, Control p_ContactLargeView, IPlaceholder p_Placeholder)
            : base(p_ContactSmallView, p_ContactLargeView, p_Placeholder)
        {
            this.m_AppCenter = AppCenter.Instance;

            // This is set through the Contact type, not this instance, so it applies wherever
            // Contact.CurrentSortStyle is read; the parameterless constructor leaves it unchanged.
            Contact.CurrentSortStyle = EnumContactSortStyle.ecssDisplayName;
        }


		#endregion

		#region Properties. Fields.

		public ILanmeniaIIGlobalAccess GlobalAccess
		{
			get
			{
				return this.m_GlobalAccess;
			}
			set
			{
				this.m_GlobalAccess = value;
			}
		}

		public LanmeniaIIWebApi WebApi
		{
			get
			{
				return this.m_WebApi;
			}
			set
			{
				m_WebApi = value;
			}
		}

		public bool SkipDatabaseUpdate
		{
			get
			{
				return this.m_SkipDatabaseUpdate;
			}
			set
			{
				this.m_SkipDatabaseUpdate = value;
			}
		}

		/// <summary>
		/// The explicit interface properties use the same backing fields as GlobalAccess and
		/// WebApi, so a value set through either path is seen through both.
		/// </summary>
		ILanmeniaIIGlobalAccess ILanmeniaIIAccessProvider.LanmeniaIIGlobalAccess
		{
			get
			{
				return this.m_GlobalAccess;
			}
			set
			{
				this.m_GlobalAccess = value;
			}
		}

		LanmeniaIIWebApi ILanmeniaIIAccessProvider.LanmeniaIIWebApi
		{
			get
			{
				return this.m_WebApi;
			}
			set
			{
				this.m_WebApi = value;
			}
		}
		#endregion

		#region Methods

		#region Public Methods

		/// <summary>
		/// Removes the given contact from the list.
		/// </summary>
		/// <param name="p_Item">The contact to remove.</param>
		public void RemoveContact(Contact p_Item)
		{
			if (p_Item != null)
			{
				// The edit and view panes drop their item when its Id matches, before the list
				// removes the contact.
				if (this.Ed != null && this.Ed.item != null && this.Ed.item.Id == p_Item.Id)
				{
					this.Ed.item = null;
				}

				if (this.Vi != null && this.Vi.item != null && this.Vi.item.Id == p_Item.Id)
				{
					this.Vi.item = null;
				}

				base.itemRemove(p_Item);
			}
		}

		


		/// <summary>
		/// A contact is shown only if all four tests pass. The name test is a case-insensitive
		/// substring match on DisplayName, FirstName or LastName. The phone test passes if any
		/// phone has the type of the filter's first phone. The profile test passes if the contact
		/// has any profile whenever the filter has one. The rank test needs Rank &gt;= the filter's
		/// Rank. Example: a filter with DisplayName "an", no phones, no profiles and Rank 2 shows a
		/// contact with FirstName "Anna" and Rank 3, but hides the same contact at Rank 1.
		/// </summary>
		protected override bool CalcItemVisiblityByFilter(Contact p_Filter, Contact p_Item)
		{
			bool l_Found = false;
			bool l_Phone = false;
			bool l_Profile = false;
			bool l_Rank = false;

            // A null filter, or one with a null DisplayName, shows every contact and skips the
            // phone, profile and rank tests.
            if ((p_Filter == null) || (p_Filter.DisplayName == null))
				return true;

            // An empty DisplayName passes the name test but still applies the other three tests.
            if (p_Filter.DisplayName.Length > 0)
			{
                if (p_Item.DisplayName != null && p_Item.DisplayName.ToLowerInvariant().Contains(p_Filter.DisplayName.ToLowerInvariant()) ||
                    p_Item.FirstName != null && p_Item.FirstName.ToLowerInvariant().Contains(p_Filter.DisplayName.ToLowerInvariant()) ||
                    p_Item.LastName != null && p_Item.LastName.ToLowerInvariant().Contains(p_Filter.DisplayName.ToLowerInvariant()))
				{
					l_Found = true;
				}
			}
			else
			{
				l_Found = true;
			}

			if (p_Filter.Phones.Count() > 0)
			{
				for (int i = 0; i < p_Item.Phones.Count(); i++)
				{
					if (p_Item.Phones.itemAt(i).PhoneType == p_Filter.Phones.itemAt(0).PhoneType)
					l_Phone = true;
				}
			}
			else
			{
				l_Phone = true;
			}

			if (p_Filter.Profiles.Count() > 0)
			{
				if (p_Item.Profiles.Count() > 0)
					l_Profile = true;
			}
			else
			{
				l_Profile = true;
			}

			l_Rank = (p_Item.Rank >= p_Filter.Rank ? true : false);

			if (l_Found == true)
			{
				if (l_Phone == true)
				{
					if (l_Profile == true)
					{
						return l_Rank;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Refreshes the database contacts table, empties the in-memory list, and then re-adds
		/// every database row in index order.
		/// </summary>
		public override void readFromDataBase()
		{
			SQLite3Contacts l_ContactsDatabase;
			int i;

			l_ContactsDatabase = SQLite3Contacts.getInstance();
			l_ContactsDatabase.updateContactsTable();
			// RemoveAll is repeated until getCount reports zero, so nothing is left before
			// reloading.
			while (this.getCount() > 0)
			{
				this.RemoveAll();
			}
			for (i = 0; i < l_ContactsDatabase.getContactsCount(); i++)
			{
                Contact l_Item = l_ContactsDatabase.getContactAtInd(i);
                // Loaded contacts arrive flagged Deleted. The merge branch of itemAddOrUpdate
                // resets this to false only when an entry with the same Id is already present.
                l_Item.Deleted = true;
				this.itemAddOrUpdate(l_Item);
			}
		}

		/// <summary>
		/// Handles a presence change for one login. A contact is skipped entirely if its
		/// CurrentProfile index is negative. If the current profile's Login matches, the full
		/// status is applied, including the avatar. Every profile with a matching Login also gets
		/// its CurrentState updated. Changed contacts have their row redrawn, and the detail panes
		/// are redrawn too if that contact is selected.
		/// </summary>
		public void OnContactStatusChanged ( object p_Sender, ContactStatusEventArgs p_Event )
		{
            if (p_Event.ContactStatus == null)
				return;

            // The snapshot is taken under the mutex, and the loop below runs without it, so view
            // updates are not made while holding itemsMut.
            List<Contact> l_List = new List<Contact>();
			// making copy of the items to be sure that the list is not getting modified while iterating.
			this.itemsMut.WaitOne();
			foreach ( KeyValuePair<string, Contact> l_Item in items)
			{
				l_List.Add( l_Item.Value );
			}
			this.itemsMut.ReleaseMutex();

            bool l_Changed;
            foreach (Contact l_Item in l_List)
			{
				l_Changed = false;
				// check if this phone is bonded to Contacts phone.
				int l_defaultProfileInd = l_Item.CurrentProfile;
				if (l_defaultProfileInd >= 0)
				{
					ContactItemProfile l_Profile = l_Item.Profiles.itemAt(l_defaultProfileInd);
					// String.Compare here is case-sensitive, so logins differing only in case do
					// not match.
					if (l_Profile != null && String.Compare(l_Profile.Login, p_Event.ContactID) == 0)
					{
						this.ApplyStatus( l_Item, p_Event.ContactStatus );
						l_Changed = true;	
					}

					for ( int i = 0; i < l_Item.Profiles.Count(); i ++ )
					{
						ContactItemProfile l_ItemProfile = l_Item.Profiles.itemAt(i);
						if (String.Compare(l_ItemProfile.Login, p_Event.ContactID) == 0)
						{
							l_ItemProfile.CurrentState = p_Event.ContactStatus.Status;
							l_Changed = true;
						}
					}
					if ( l_Changed )
					{
						base.itemUpdateView(l_Item);
						if (this.selectedItem == l_Item) // update details also
						{
							this.itemUpdateEditView();
							this.itemUpdateViewView();
						}
					}
				}
			}
		}

		/// <summary>
		/// Passing p_FromSync as true makes a newly inserted contact get highlighted in the list;
		/// merges are not highlighted.
		/// </summary>
		public void AddOrUpdateFromSync ( Contact p_Item )
		{
			this.itemAddOrUpdate( p_Item, true, true );
		}

		public override void itemAddOrUpdate(Contact p_Item, bool p_Notify)
		{
			this.itemAddOrUpdate(p_Item, p_Notify, false);
		}

		/// <summary>
		/// An existing Id keeps its stored instance. The incoming contact's data is copied onto
		/// that instance, and its Deleted flag is cleared. A new Id is inserted and gets a list row
		/// whose listener is registered with itemService. Either way currItem ends up pointing at
		/// the stored instance.
		/// </summary>
		public override void itemAddOrUpdate(Contact p_Item, bool p_Notify, bool p_FromSync)
		{
            Contact l_Item = p_Item;
            Contact l_ItemExisting;
			bool l_FoundSame = false;

				this.itemsMut.WaitOne();
				if (this.items.ContainsKey(l_Item.Id))
				{
					l_ItemExisting = items[l_Item.Id];
					l_ItemExisting.Deleted = false;
					l_Item.CopyTo(l_ItemExisting);
					currItem = l_ItemExisting;
					l_FoundSame = true;
				}
				

				if (l_FoundSame == false)
				{
					currItem = l_Item;
					this.items.Add(currItem.Id, currItem);
					if (p_FromSync)
					{
						itemService.AddListener(this.itemListView.addItem(currItem, p_Notify, true, p_FromSync));
						this.setHighlited(currItem);
					}
					else
					{
						itemService.AddListener(this.itemListView.addItem(currItem, p_Notify, false, false));
					}
				}
				// The lock is released before the database write and view refresh, so those steps
				// run without itemsMut held.
				this.itemsMut.ReleaseMutex();

                if (!m_SkipDatabaseUpdate)
                {
                    DBupdateContact();
                }

                // UpdateContactStatus reads currItem, so it relies on currItem having been set
                // just above.
                UpdateContactStatus(currItem);
				itemUpdateView(currItem);
				this.doUpdateListeners();
		}


		/// <summary>
		/// A non-null avatar is kept full size and also scaled to a 42x42 icon. A null avatar
		/// clears both. The status line and state are always overwritten.
		/// </summary>
		public void ApplyStatus( Contact p_item, ContactStatus p_Status )
		{
            if (p_Status.AvatarImage != null)
            {
                p_item.AvatarFull = p_Status.AvatarImage;
                p_item.AvatarIcon = new Bitmap(p_Status.AvatarImage, 42, 42);
            }
            else
            {
                p_item.AvatarFull = null;
                p_item.AvatarIcon = null;
            }

			p_item.StatusLine = p_Status.StatusLine;
			p_item.CurrentState = p_Status.Status;
			
		}

		/// <summary>
		/// Profiles are read from the shared currItem while the current-profile status is applied
		/// to p_item; the call in itemAddOrUpdate passes currItem, so both are the same object
		/// there. Each profile's state comes from StatusManager.getStatus for its Login.
		/// </summary>
		public void UpdateContactStatus(Contact p_item)
		{
			if (this.StatusManager != null)
			{
				for ( int i = 0; i < currItem.Profiles.Count(); i ++ )
				{
					ContactItemProfile l_Profile = currItem.Profiles.itemAt(i);
					ContactStatus l_Status = this.StatusManager.getStatus(l_Profile.Login);
					l_Profile.CurrentState = l_Status.Status;

					int l_defaultProfileInd = currItem.CurrentProfile;
					if (l_defaultProfileInd == i)
					{
						ApplyStatus( p_item, l_Status );
					}
				}
			}
		}

        /// <summary>
        /// Returns the selected contacts and clears their IsSelected flag, so a second call returns
        /// an empty list until contacts are selected again.
        /// </summary>
        public List<Contact> TakeSelectedContacts()
		{
			List<Contact> l_List = new List<Contact>();

            Contact l_Item;
            this.itemsMut.WaitOne();
            foreach (KeyValuePair<string, Contact> de in this.items)
            {
                l_Item = de.Value;
                if (l_Item.IsSelected)
                {
                    l_List.Add(l_Item);
                    l_Item.IsSelected = false;
                }
            }
            this.itemsMut.ReleaseMutex();

			return l_List;
		}



        /// <summary>
        /// Looks up the dictionary without taking itemsMut. With create set, it returns a new
        /// Contact with that Id that is not added to items.
        /// </summary>
        public Contact getContactByID(string p_id, bool create)
        {
            if (items.ContainsKey(p_id))
			{
				return items[p_id];
			}

            if (create)
            {
                return new Contact(p_id);
            }

            return null;
        }


		/// <summary>
		/// A non-empty id that is already in items is returned at once. Otherwise the first contact
		/// is returned whose profile Login, or whose SIP-type phone Number, equals p_sip
		/// case-sensitively. Each return inside the loop releases the mutex first.
		/// </summary>
		public Contact getContactBySip(string p_sip, bool create, string id = "")
		{
			if (!String.IsNullOrEmpty(id) && items.ContainsKey(id))
			{
				return items[id];
			}

			this.itemsMut.WaitOne();

            Contact l_item;
            int l_Profiles;
            foreach (KeyValuePair<string, Contact> pair in this.items)
            {
                l_item = pair.Value;
                if (l_item != null)
                {
                l_Profiles = l_item.Profiles.Count();
                    for ( int j = 0; j < l_Profiles; j ++ )
                    {
                        ContactItemProfile l_profile = l_item.Profiles.itemAt(j);
				        if ( String.Compare(l_profile.Login, p_sip) == 0 )
				        {
					        this.itemsMut.ReleaseMutex();			        	
					        return l_item;
				        }
                    }

                    int l_Phones = l_item.Phones.Count();
                    for ( int j = 0; j < l_Phones; j ++ )
                    {
                        ContactItemPhone phone = l_item.Phones.itemAt(j);
				        if ( String.Compare(phone.Number, p_sip) == 0 && phone.PhoneType == EnumPhoneType.Sip)
				        {
					        this.itemsMut.ReleaseMutex();
					        return l_item;
				        }
                    }
                }
                
			}
			this.itemsMut.ReleaseMutex();

			// create a phone number for him
			if (create)
			{
				// The placeholder is marked Unknown and gets one SIP phone named with the
				// application's short name. It is returned without being stored, so a caller must
				// add it to keep it.
				Contact c;

				if (!String.IsNullOrEmpty(id))
				{
					c = new Contact(id);
				}
                else
                {
                    c = new Contact();
                }

                c.Unknown = true;
				ContactItemPhone l_phone = new ContactItemPhone(c.Id, 
																RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT,
                                                                0, EnumPhoneType.Sip,
						                                        p_sip, true, true, 0.0);
				c.Phones.itemAddEnd( l_phone );
				return c;
			}

			return null;
		}


        public Contact getContactByInt(string p_int, bool create, string id = "")
		{

			// A number that starts with the configured INT_PREFIX and is longer than it has the
			// prefix removed. With an example prefix "00", "0048123" becomes "48123", while a
			// value equal to the prefix alone is kept. This happens before the id shortcut.
			if (p_int.Length > RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX.Length && p_int.IndexOf(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX) == 0)
			{
				p_int = p_int.Substring(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX.Length);
			}


			if (!String.IsNullOrEmpty(id) && items.ContainsKey(id))
			{
				return items[id];
			}

			this.itemsMut.WaitOne();
            Contact l_item;
            int l_Profiles;
            foreach (KeyValuePair<string, Contact> pair in this.items)
            {
                l_item = pair.Value;
                if (l_item != null)
                {
                l_Profiles = l_item.Profiles.Count();
                    for ( int j = 0; j < l_Profiles; j ++ )
                    {
                        ContactItemProfile profile = l_item.Profiles.itemAt(j);
				        // Unlike the SIP lookup, this one compares profile Value rather than
				        // Login, and it matches only phones that are not SIP-type.
				        if ( String.Compare(profile.Value, p_int) == 0 )
				        {
					        this.itemsMut.ReleaseMutex();
					        return l_item;
				        }
                    }

				    int l_Phones = l_item.Phones.Count();
                    for ( int j = 0; j < l_Phones; j ++ )
                    {
                        ContactItemPhone phone = l_item.Phones.itemAt(j);
				        if ( String.Compare(phone.Number, p_int) == 0 && phone.PhoneType != EnumPhoneType.Sip)
				        {
					        this.itemsMut.ReleaseMutex();
					        return l_item;
				        }
                    }

                }
            }

			this.itemsMut.ReleaseMutex();

			// create a phone number for him
			if (create)
			{
				Contact c;

				if (!String.IsNullOrEmpty(id))
				{
					c = new Contact(id);
				}
                else
                {
                    c = new Contact();
                }

                c.Unknown = true;

                // The placeholder's single phone is Mobile-type and uses the number both as its
                // label and as its Number.
                ContactItemPhone l_phone = new ContactItemPhone(c.Id, p_int, 0, EnumPhoneType.Mobile,
                                p_int, true, false, 0.05 );
				c.Phones.itemAddEnd( l_phone );
				return c;
			}

			return null;
		}

        /// <summary>
        /// Uses the same prefix stripping and matching rules as getContactByInt, but collects every
        /// matching contact. Each contact is added at most once: a profile match skips the phone
        /// check, and the phone loop stops at its first match. The result is an empty list when
        /// nothing matches.
        /// </summary>
        public List<Contact> FindContactsByNumber(string p_int)
		{
			List<Contact> l_List = new List<Contact>();


			if (p_int.Length > RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX.Length && p_int.IndexOf(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX) == 0)
			{
				p_int = p_int.Substring(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.INT_PREFIX.Length);
			}



			this.itemsMut.WaitOne();
            bool l_Found;
            Contact l_item;
            int l_Profiles;
            foreach (KeyValuePair<string, Contact> pair in this.items)
            {
                l_Found = false;
                l_item = pair.Value;
                if (l_item != null)
                {
                l_Profiles = l_item.Profiles.Count();
                    for ( int j = 0; j < l_Profiles; j ++ )
                    {
                        ContactItemProfile profile = l_item.Profiles.itemAt(j);
				        if ( String.Compare(profile.Value, p_int) == 0 )
				        {
					        l_List.Add(l_item);
                            l_Found = true;
                            break;
				        }
                    }

				    if ( l_Found == false )
				    {
				        int l_Phones = l_item.Phones.Count();
                        for ( int j = 0; j < l_Phones; j ++ )
				        {
					        ContactItemPhone phone = l_item.Phones.itemAt( j );
					        if ( String.Compare( phone.Number, p_int ) == 0 && phone.PhoneType != EnumPhoneType.Sip)
					        {
                                l_List.Add(l_item);
						        break;
					        }
				        }
                    }
                }

            }

			this.itemsMut.ReleaseMutex();

    		return l_List;
        }
		#endregion
		#endregion					

	}
}
