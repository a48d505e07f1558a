/*
 * Keeps a list of chat threads, one entry per conversation, in step with the SQLite chat store,
 * and finds or builds the contacts those entries show. readFromDataBase rebuilds the list from the
 * store's per-conversation groups: it drops items whose contact matches no group, then for each
 * group loads one message, resolves its contact and passes it to itemInsert. itemInsert merges by
 * contact or by id and keeps the newer message. Contact lookups search the in-memory items first,
 * then the external contactFinder, and can fall back to creating unknown contacts. Several scans
 * hold itemsMut around the items dictionary shared with the base class, and access values set
 * through the public properties are passed on to Ed and Vi.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Common;
using RennoZa.Common.Core;
using RennoZa.Common.Settings;
using RennoZa.Common.UI;
using RennoZa.Common.Enumerations;
using RennoZa.App;
using System.Windows.Forms.VisualStyles;
using System.Web;
using Newtonsoft.Json.Linq;
using RennoZa.Common.GlobalAccess;
using System.Data.SQLite;

namespace ChatWindowsManager

{
	internal partial class ChatListEngine<P, R, S, T>:ChatEngine<P,R,S,T>, IContactFinder, IGlobalAccessHolder
        where P:MessageItemDisplayBase, new()
        where R:MessageItemDisplayBase, new()
        where S:MessageItemDisplayBase, new()
        where T : GenericListDisplay<S, ChatMessage>, new()
	{
	    protected AppCenter appCenter;
        protected ILanmeniaIIGlobalAccess lanmeniaIIGlobalAccess;        
        protected RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient lanmeniaIIWebApi;

        public ChatListEngine() 
		{
			appCenter = AppCenter.Instance;
		}
		
        public ChatListEngine(Control list, Control control, IPlaceholder noItems)
			: base (list,control,noItems)
		{
			appCenter = AppCenter.Instance;
            // CurrentSortStyle is assigned through the type, so this sort style applies to every
            // ChatMessage comparison, not only to this list.
            ChatMessage.CurrentSortStyle = EnumMessageSortStyle.ehssDateEdited;
		}

        /// <summary>
        /// The setter also passes the value to Ed and Vi when they implement IGlobalAccessHolder.
        /// This happens only at set time, so Ed or Vi assigned later do not receive it from here.
        /// </summary>
        public ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess
        {
            get { return lanmeniaIIGlobalAccess; }
            set 
            { 
                lanmeniaIIGlobalAccess = value;
                if (Ed is IGlobalAccessHolder)
                    (Ed as IGlobalAccessHolder).LanmeniaIIGlobalAccess = lanmeniaIIGlobalAccess;
                if (Vi is IGlobalAccessHolder)
                    (Vi as IGlobalAccessHolder).LanmeniaIIGlobalAccess = lanmeniaIIGlobalAccess;
            }
        }

        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient LanmeniaIIWebApi
        {
            get { return lanmeniaIIWebApi; }
            set
            {
                lanmeniaIIWebApi = value;
                if (Ed is IGlobalAccessHolder)
                    (Ed as IGlobalAccessHolder).LanmeniaIIWebApi = lanmeniaIIWebApi;
                if (Vi is IGlobalAccessHolder)
                    (Vi as IGlobalAccessHolder).LanmeniaIIWebApi = lanmeniaIIWebApi;
            }
        }

		/// <summary>
		/// Returns the first item whose Contact.Id equals the given id, using a culture-sensitive
		/// string.Compare. Items with no Contact are skipped, and a null or empty id gives null
		/// without a scan.
		/// </summary>
		public ChatMessage findItemByContactID(string sipAddress)
		{
			if (string.IsNullOrEmpty(sipAddress))
				return null;
			
			foreach (KeyValuePair<string,ChatMessage> ctrl in items)
			{
				if (ctrl.Value.Contact != null)
				{
                    if (string.Compare(ctrl.Value.Contact.Id, sipAddress) == 0)
						return ctrl.Value;
				}
			}			
			return null;
		}

        /// <summary>
        /// A match needs both display name and id to be equal. Items with no Contact are compared
        /// by their own DisplayName and ContactID instead. A contact with an empty display name
        /// always gives null, even if its id exists. The mutex is released on every return path.
        /// </summary>
        public ChatMessage findItemByContact(Contact contact_)
        {        	
            if (contact_ == null || string.IsNullOrEmpty(contact_.DisplayName))
                return null;

            itemsMut.WaitOne();
            foreach (KeyValuePair<string, ChatMessage> ctrl in items)
            {
                if (ctrl.Value.Contact != null)
                {
                    if(string.Compare(ctrl.Value.Contact.DisplayName, contact_.DisplayName) == 0 &&
                        string.Compare(ctrl.Value.Contact.Id, contact_.Id) == 0)
                    {
                        itemsMut.ReleaseMutex();
                        return ctrl.Value;
                    }
                }
                else
                if (string.Compare(ctrl.Value.DisplayName, contact_.DisplayName) == 0 &&
                	string.Compare(ctrl.Value.ContactID, contact_.Id) == 0)
                {
                    itemsMut.ReleaseMutex();
                	return ctrl.Value;
                }
            }
            
            itemsMut.ReleaseMutex();
            return null;
        }

        /// <summary>
        /// Merges an incoming message into the list. An existing thread for the same contact, or an
        /// entry with the same id, is refreshed in place. Otherwise a new entry is added to items
        /// and to the list view.
        /// </summary>
        public override void itemInsert(ChatMessage chatMessage, bool scroll)
        {
            // currItem is set before the null check, so it holds the incoming message even when
            // the method returns early.
            currItem = chatMessage;
            if (chatMessage == null || chatMessage.Contact == null)
                return;
            ChatMessage item = findItemByContact(chatMessage.Contact);
            if (item != null || items.TryGetValue(chatMessage.Id, out item))   // a sent message comes back under its id
            {
                // Only a strictly newer message replaces the stored one. For example, a stored
                // thread at 100 ticks and an incoming message at 200 ticks means the incoming data
                // is copied; an incoming message at 100 ticks is ignored.
                if ((item.DateAdded.Ticks < chatMessage.DateAdded.Ticks))
                {
                    // CopyTo also overwrites Id, so the old id is put back to keep the entry
                    // matching its key in items.
                    string id = item.Id;
                    chatMessage.CopyTo(item);
                    item.Id = id;
                    S current = itemListView.getItem(item);
                    if (current != null)
                        current.Visible = true;
                }
            }
            else
            {
                itemsMut.WaitOne();
                items.Add(chatMessage.Id, chatMessage);
                itemsMut.ReleaseMutex();
                itemService.AddListener(itemListView.addItem(chatMessage, scroll, false, false));
            }

            // An incoming "New" message for the thread that is currently selected is marked "Read"
            // at once and written back. Here currItem is the incoming message, not the merged
            // entry.
            if (currItem.Incoming && currItem.Status == "New" && selectedItem != null && selectedItem.ContactID == currItem.ContactID)
            {
                currItem.Status = "Read";
                DBUpdateChatItem();
            }

            // During a batch load the view update is skipped; readFromDataBase resumes refresh and
            // re-sorts once at the end.
            if (!isSuspendedRefresh())
                itemService.updateView(chatMessage.Id);
            
            doUpdateListeners();
            Application.DoEvents();
        }
        
        /// <summary>
        /// The message is written to the store before it is inserted, unless it is Hidden. currItem
        /// is set first, as itemInsert also does, then the whole list is re-sorted.
        /// </summary>
        public override void itemAddOrUpdate(ChatMessage chatMessage, bool scroll)
        {
            currItem = chatMessage;
            if (chatMessage.Status != "Hidden")
                DBUpdateChatItem();
            itemInsert(chatMessage, scroll) ;
			SortItems();
        }

        /// <summary>
        /// Deletes every stored message for the thread's contact id, then rebuilds the list. The
        /// reload's group check removes the list entry, not this method.
        /// </summary>
        public override void ActionDelete(ChatMessage chatMessage)
        {
            SQLite3Chat chat = SQLite3Chat.getInstance();
        	chat.deleteChatWithContact(chatMessage.ContactID);
        	
        	readFromDataBase();
        }
        
	    /// <summary>
	    /// Decides item visibility. Hidden items never show, and a null filter or Status "All"
	    /// shows everything else. An empty filter Status means a case-insensitive substring match
	    /// on contact display name, so "an" matches "Anna". Any other Status needs an equal item
	    /// Status and at least one "New" message in the store for that contact.
	    /// </summary>
	    protected override bool CalcItemVisiblityByFilter(ChatMessage filterItem, ChatMessage item)
	    {
	    	if (item.Status == "Hidden")
	    		return false;
	    		
	    	if (filterItem == null || filterItem.Status == "All")
	    		return true;	    		
	    	
    		// filter by string	    		
	    	if (String.IsNullOrEmpty(filterItem.Status))
	    	{
	    		if (filterItem.Contact == null)
	    			return true;
	    		else
	    		{
	    			// item.Contact is read here without a null check, unlike the status branch
	    			// below.
	    			if (item.Contact.DisplayName.ToUpperInvariant().Contains(filterItem.Contact.DisplayName.ToUpperInvariant()))
						return true;
					else
		    			return false;
	    		}	    		
	    	}
	    	else
	    	{
	    		if (filterItem.Status == item.Status)
	    		{
	    			if (item.Contact == null)
	    				return false;
	    				
	    			if (SQLite3Chat.getInstance().getCountWithStatus(item.Contact, "New") > 0)
	    				return true;	    				
	    			else
	    				return false;
	    		}
	    		else
	    			return false;
	    	}
	    }
	    
	    /// <summary>
	    /// Acts only if a list entry has this contact id. Ed and Vi lose their reference to the
	    /// entry before it is removed, then the stored chats for the id are relabelled as unknown.
	    /// </summary>
	    public void removeContact(string id)
	    {
			ChatMessage item = findItemByContactID(id);
			if (item != null)
			{
				if (Ed != null && Ed.item != null && Ed.item.ContactID == id)
				{
					Ed.item = null;
				}
				if (Vi != null && Vi.item != null && Vi.item.ContactID == id)
				{
					Vi.item = null;
				}			

				itemRemove(item);

				SQLite3Chat.getInstance().changeContactIDtoUnknown(id);				
			}			
	    }
	    
		public override void readFromDataBase()
		{
			SQLite3Chat chat = SQLite3Chat.getInstance();
			// Refreshes the store's per-conversation group table before counting it, so the count
			// and the indexed reads below see the same data.
			chat.differentRemoteTableForMessages_update();

			// Layout, view refresh and sorting stay suspended for the whole rebuild, so each
			// itemInsert does no redraw or re-sort of its own.
			ListParent.SuspendLayout();
			suspendViewRefresh();			
			int differentRemoteTableForMessageCount = chat.differentRemoteTableForMessages_getCount();
			IsSortSuspended = true;

            List<ChatDataItemGroup> l1 = new List<ChatDataItemGroup>();
            
            for (int ind = 0; ind < differentRemoteTableForMessageCount; ind++)
            {
            	l1.Add(chat.differentRemoteTableForMessages_getItemAtInd(ind));
            }

			// remove contacts not in group list
			{
				// Entries to remove are collected first and removed after the mutex is released,
				// because itemRemove changes items and cannot run while items is being enumerated.
				// Entries with no Contact are never removed here.
				List<ChatMessage> l2 = new List<ChatMessage>();
				itemsMut.WaitOne();
				foreach (KeyValuePair<string, ChatMessage> item_ in items)
				{
					bool remove = true;
					Contact contact = item_.Value.Contact;
					if (contact != null)
					{
						foreach (ChatDataItemGroup res_1 in l1)
						{
							// An entry stays only if some group has both the same contact id and
							// the same display name, so a renamed contact whose group name differs
							// is dropped and re-added below.
							if (res_1.ContactID == contact.Id && res_1.DisplayName == contact.DisplayName)
							{
								remove = false;
								break;
							}
						}
						
						if (remove)
						{
							l2.Add(item_.Value);
						}
					}
				
				}
				itemsMut.ReleaseMutex();
				
				foreach (ChatMessage item in l2)
				{
					itemRemove(item);
				}
			}
			
			for (int ind = 0; ind < differentRemoteTableForMessageCount ; ind++)
			{
				ChatDataItemGroup res = chat.differentRemoteTableForMessages_getItemAtInd(ind);
				if (res != null)
				{
				    // Loads the group's conversation into the single-item table, and the first row
				    // of that table becomes the thread's message.
				    chat.oneMessageTable_update(res.ID);

				    ChatMessage chatItem = chat.getChatItemAtInd(0, EMessageTableType.httOneItemTable);
				    Contact contact = null;
				    // AddressInt picks the number lookup, otherwise the SIP lookup. The local
				    // search runs without create, so a miss can still reach contactFinder.
				    if (chatItem.AddressInt)
				    {
				    	contact = getContactByInt(chatItem.Address, false, chatItem.ContactID);
				    }
				    else
				    {
				    	contact = getContactBySip(chatItem.Address, false, chatItem.ContactID);
				    }

				    if (contact == null && contactFinder != null)
				    {
					    if (chatItem.AddressInt)
					    {
					    	contact = contactFinder.getContactByInt(chatItem.Address, true, chatItem.ContactID);
					    }
					    else
					    {
					    	// When contactFinder also misses a SIP address, a contact is built
					    	// from the stored message, with one profile whose Login is the address
					    	// and which is set as current profile 0.
					    	contact = contactFinder.getContactBySip(chatItem.Address, true, chatItem.ContactID);
					    	if (contact == null)
					    	{
					    		contact = new Contact(chatItem.ContactID);
					    		contact.FirstName = chatItem.DisplayName;
					    		contact.LastName = "";
					    		contact.DisplayName = chatItem.DisplayName;
					    		ContactItemProfile profile = new ContactItemProfile();
                                profile.ContactID = contact.Id;
                                profile.FirstName = contact.FirstName;
                                profile.LastName = contact.LastName;
                                profile.Login = chatItem.Address;
                                profile.Type = 1;
                                profile.Label = "Sip";
                                contact.Profiles.itemAdd(profile);
                                contact.CurrentProfile = 0;
					    	}					    	
					    }
				    }

                    // As a last resort, the local lookup runs with create set, which returns an
                    // unknown contact, so contact is not null from here on.
                    if (contact == null)
                        contact = chatItem.AddressInt
                            ? getContactByInt(chatItem.Address, true, chatItem.ContactID)
                            : getContactBySip(chatItem.Address, true, chatItem.ContactID);

                    chatItem.Contact = contact;
                    chatItem.ContactID = contact.Id;
					// The contact's display name wins if it has one; otherwise the contact takes
					// the name stored with the message.
					if (!String.IsNullOrEmpty(contact.DisplayName))
					    chatItem.DisplayName = contact.DisplayName;
					else
					    contact.DisplayName = chatItem.DisplayName;				                    
					
                    itemInsert(chatItem, true);
				}			
			}

        	// Refresh and sorting resume before the single SortItems call. RefreshFilter then
        	// reapplies visibility to the rebuilt list.
        	resumeViewRefresh();
        	IsSortSuspended = false;
			SortItems();
			
			ListParent.ResumeLayout(true);
			RefreshFilter();
		}
		
	    /// <summary>
	    /// Same as ActionDelete but takes the contact id directly; the list is rebuilt from the
	    /// store afterwards.
	    /// </summary>
	    public void deleteChatWithContact(string id)
	    {
			SQLite3Chat chat = SQLite3Chat.getInstance();
			chat.deleteChatWithContact(id);

			readFromDataBase();
	    }

		/// <summary>
		/// True when the current item's contact has a profile whose Login or Value equals the
		/// address, or a Sip-type phone with that number. getContactBySip uses it as its first,
		/// fastest check.
		/// </summary>
		public bool currItemHasSip(string sip)
		{
			ChatMessage item = getCurrItem();
			if (item != null)
			{
				if (item.Contact != null)
				{
					for (int counter = 0; counter < item.Contact.Profiles.Count(); counter++)
					{
						ContactItemProfile profile = item.Contact.Profiles.itemAt(counter);
						if (String.Compare(sip, profile.Login) == 0 ||
						    String.Compare(sip, profile.Value) == 0)
							return true;
					}
					for (int counter = 0; counter < item.Contact.Phones.Count(); counter++)
					{
						ContactItemPhone phone = item.Contact.Phones.itemAt(counter);
						if (phone.PhoneType == EnumPhoneType.Sip &&
						    String.Compare(sip, phone.Number) == 0)
							return true;
					}					
				}
			}
			return false;
		}

		/// <summary>
		/// Same as currItemHasSip, except that phones must not be of Sip type. getContactByInt uses
		/// it as its first check.
		/// </summary>
		public bool currItemHasNumber(string sip)
		{
			ChatMessage item = getCurrItem();
			if (item != null)
			{
				if (item.Contact != null)
				{
					for (int counter = 0; counter < item.Contact.Profiles.Count(); counter++)
					{
						ContactItemProfile profile = item.Contact.Profiles.itemAt(counter);
						if (String.Compare(sip, profile.Login) == 0 ||
						    String.Compare(sip, profile.Value) == 0)
							return true;
					}
					for (int counter = 0; counter < item.Contact.Phones.Count(); counter++)
					{
						ContactItemPhone phone = item.Contact.Phones.itemAt(counter);
						if (phone.PhoneType != EnumPhoneType.Sip &&
						    String.Compare(sip, phone.Number) == 0)
							return true;
					}					
				}
			}
			return false;
		}

	    public void updateContactStatus(Contact contact_, ContactStatus contactStatus_)
		{
			// A non-null avatar sets the full image and a 42 by 42 icon scaled from it; a null
			// avatar clears both.
			if (contactStatus_.AvatarImage != null)
			{
				contact_.AvatarFull = contactStatus_.AvatarImage;
				contact_.AvatarIcon = new Bitmap(contactStatus_.AvatarImage, 42, 42);
			}
			else
			{
				contact_.AvatarFull = null;
				contact_.AvatarIcon = null;
			}
			contact_.StatusLine = contactStatus_.StatusLine;
			contact_.CurrentState = contactStatus_.Status;				
		}
	
	    public void onContactStatusChanged(object sender, ContactStatusEventArgs e)
	    {
	    	if (e.ContactStatus == null)
	    		return;
	    	
	    	// Items with a contact are copied under the mutex, and the status updates and view
	    	// refreshes then run on that copy without holding it.
	    	List<ChatMessage> items = new List<ChatMessage>();
			itemsMut.WaitOne();
			foreach (KeyValuePair<string, ChatMessage> item in this.items)
			{
				if (item.Value.Contact != null)
					items.Add(item.Value);
			}
			itemsMut.ReleaseMutex();
			
			foreach (ChatMessage item in items)
			{
				bool found = false;
				Contact contact = item.Contact;
				{
					// Contacts with a negative current profile are skipped. A Login match on the
					// current profile updates the whole contact (avatar, status line, state). A
					// Login match on any profile, the current one included, sets that profile's
					// state.
					int profile_ind = contact.CurrentProfile;
					if (profile_ind >= 0)
					{
						ContactItemProfile profile = contact.Profiles.itemAt(profile_ind);
						if (profile != null)
							if (String.Compare(profile.Login, e.ContactID) == 0)
							{
								updateContactStatus(contact, e.ContactStatus);
								found = true;
							}
					    for (int j = 0; j < contact.Profiles.Count(); j++)
					    {
					    	ContactItemProfile otherProfile = contact.Profiles.itemAt(j);
	                        if (String.Compare(otherProfile.Login, e.ContactID) == 0)
	                        {
	                            otherProfile.CurrentState = e.ContactStatus.Status;
	                            found = true;
	                        }
					    }
					    // Only matched threads are redrawn, and the edit and view panes too when
					    // the thread is the selected one.
					    if (found)
					    {
	                        itemUpdateView(item);
	                        if (selectedItem == item)
	                        {
	                            itemUpdateEditView();
	                            itemUpdateViewView();
	                        }
					    }
					}
                }				
			}
	    }

	    public void updateContactDisplayName(Contact contact)
	    {
	    	// Collects threads whose ContactID equals the contact's id, then sets their names and
	    	// redraws them outside the mutex.
	    	List<ChatMessage> items = new List<ChatMessage>();
			itemsMut.WaitOne();
			foreach (KeyValuePair<string, ChatMessage> item in this.items)
			{
				if (item.Value.Contact != null
					&& item.Value.ContactID == contact.Id)
					items.Add(item.Value);
			}
			itemsMut.ReleaseMutex();
			
			foreach (ChatMessage item in items)
			{
				if (item.DisplayName != contact.DisplayName)
					item.DisplayName = contact.DisplayName;
					
		        itemUpdateView(item);
		        if (selectedItem != null && selectedItem.Contact != null && item.Contact != null)
		        	if (selectedItem.Contact.Id == item.Contact.Id)
		        	{
			            itemUpdateEditView();
			            itemUpdateViewView();
		        	}
			}
	    }
	    
	    public void changeContactDisplayName(Contact contact)
	    {
	    	if (contact == null)
	    		return;	    		
        	// The list is updated only when the store call returns a positive count, so a name the
        	// store did not change leaves the list untouched.
        	if (SQLite3Chat.getInstance().changeContactDisplayName(contact.Id, contact.DisplayName) > 0)
        	{
	    		updateContactDisplayName(contact);
        	}
	    }
	    
	    /// <summary>
	    /// Moves stored chats from unknown to this contact, trying each profile Login, each profile
	    /// DisplayName and each phone number as the key. The list is rebuilt only if the summed
	    /// count is positive.
	    /// </summary>
	    public void assignUnknownChats(Contact contact)
	    {
	    	if (contact == null)
	    		return;	    		
	    	int count = 0;
        	for(int counter = 0; counter < contact.Profiles.Count(); counter++)
        	{
        		count += SQLite3Chat.getInstance().changeContactIDformUnknown(contact.Profiles.itemAt(counter).Login, contact.Id, contact.DisplayName);
        		count += SQLite3Chat.getInstance().changeContactIDformUnknown(contact.Profiles.itemAt(counter).DisplayName, contact.Id, contact.DisplayName);
        	}
        	for(int counter = 0; counter < contact.Phones.Count(); counter++)
        	{
        		count += SQLite3Chat.getInstance().changeContactIDformUnknown(contact.Phones.itemAt(counter).Number, contact.Id, contact.DisplayName);
        	}
        	for(int counter = 0; counter < contact.Profiles.Count(); counter++)
        	{
        		count += SQLite3Chat.getInstance().changeContactIDformUnknown(contact.Profiles.itemAt(counter).Login, contact.Id, contact.DisplayName);
        	}
			
        	if (count > 0)
        		readFromDataBase();
	    }
	    
		/// <summary>
		/// Passes the price on only when Ed implements IMessageDetailsView; otherwise it does
		/// nothing.
		/// </summary>
		public void setCallPrice(ChatMessage chatMessage, double call_price)
		{
            if (Ed is ChatControls.IMessageDetailsView)
                (Ed as ChatControls.IMessageDetailsView).setMessageStatus(chatMessage, call_price);
        }

		public void messageUpdated(ChatMessage chatMessage)
		{
            if (Ed is ChatControls.IMessageDetailsView)
                (Ed as ChatControls.IMessageDetailsView).onSendMessage(chatMessage);
        }
		
	    /// <summary>
	    /// Returns 0 when no store instance is available.
	    /// </summary>
	    public int getNewThreadsCount(DateTime dt)
	    {
            SQLite3Chat chat = SQLite3Chat.getInstance();
            if (chat == null)
                return 0;
            return chat.getNewThreadsCount(dt);
	    }

		/// <summary>
		/// A newly created contact is only returned, not added to any list entry or to the store.
		/// </summary>
		public Contact getContactByID(string id, bool create)
		{
			foreach (KeyValuePair<String, ChatMessage> item in items)
			{
                if (item.Value.Contact != null)
                {
                    if(string.Compare(item.Value.Contact.Id, id) == 0) return item.Value.Contact;
                }
			}			
			if (create)
			{
				return new Contact(id);
			}
			return null;
		}
		
		/// <summary>
		/// Search order: the current item's contact, then a contact whose id equals id, then any
		/// item contact with a matching profile Login or Sip-type phone, and last, if create is
		/// set, a new contact marked Unknown.
		/// </summary>
		public Contact getContactBySip(string sip, bool create, string id = "")
		{            
			if (currItemHasSip(sip))
				return getCurrItem().Contact;
				
			if (!String.IsNullOrEmpty(id))
			{
				foreach (KeyValuePair<String, ChatMessage> item in items)
				{
					if (item.Value.Contact != null)
					{
						if (string.Compare(item.Value.Contact.Id, id) == 0)
						return item.Value.Contact;
					}
				}			
			}

			foreach (KeyValuePair<string, ChatMessage> item in items)
			{
				if (item.Value != null && item.Value.Contact != null)
				{
					Contact contact = item.Value.Contact;
					int count = contact.Profiles.Count();
					for (int counter = 0; counter < count; counter++)
					{
						ContactItemProfile profile = contact.Profiles.itemAt(counter);
						if (String.Compare(profile.Login, sip) == 0)
							return contact;
					}
					count = contact.Phones.Count();
					for (int counter = 0; counter < count; counter++)
					{
						ContactItemPhone phone = contact.Phones.itemAt(counter);
						if (String.Compare(phone.Number, sip) == 0 &&
							phone.PhoneType == EnumPhoneType.Sip)
							return contact;
					}					
				}
			}
            
			if (create)
			{
				Contact contact;
				if (!String.IsNullOrEmpty(id))
					contact = new Contact(id);
				else
					contact = new Contact();
				contact.Unknown = true;
                    // The created contact gets one Sip-type phone entry built from its own Id and
                    // the short application name.
                    ContactItemPhone chatPhone =
                        new ContactItemPhone(contact.Id,
                        RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT,
							                                   0, 
							                                   EnumPhoneType.Sip,
							                                   contact.Id,
							                                   true,
							                                   true,
							                                   0);
				contact.Phones.itemAddEnd(chatPhone);					
				return contact;				
			}
			return null;
		}

		/// <summary>
		/// Same order as getContactBySip, but it matches profile Value instead of Login and only
		/// non-Sip phones.
		/// </summary>
		public Contact getContactByInt(string number, bool create, string id = "")
		{            
			if (currItemHasNumber(number))
				return getCurrItem().Contact;

			if (!String.IsNullOrEmpty(id))
			{				
				foreach (KeyValuePair<String, ChatMessage> item in items)
				{
					if (item.Value.Contact != null)
					{
						if (string.Compare(item.Value.Contact.Id, id) == 0)
						return item.Value.Contact;
					}
				}			
			}

			foreach (KeyValuePair<string, ChatMessage> item in items)
			{
				if (item.Value != null && item.Value.Contact != null)
				{
					Contact contact = item.Value.Contact;
					int count = contact.Profiles.Count();
					for (int counter = 0; counter < count; counter++)
					{
						ContactItemProfile profile = contact.Profiles.itemAt(counter);
						if (String.Compare(profile.Value, number) == 0)
							return contact;
					}
					count = contact.Phones.Count();
					for (int counter = 0; counter < count; counter++)
					{
						ContactItemPhone phone = contact.Phones.itemAt(counter);
						if (String.Compare(phone.Number, number) == 0 &&
							phone.PhoneType != EnumPhoneType.Sip)
							return contact;
					}					
				}
			}

			if (create)
			{
				Contact contact;
				if (!String.IsNullOrEmpty(id))
					contact = new Contact(id);
				else
					contact = new Contact();
				contact.Unknown = true;
                // The created contact gets one Mobile-type phone entry that carries the looked-up
                // number.
                ContactItemPhone chatPhone =
                    new ContactItemPhone(contact.Id,
                        number,
						                                   0,
						                                   EnumPhoneType.Mobile,
						                                   contact.Id,
						                                   true,
						                                   false,
						                                   0.05);
				contact.Phones.itemAddEnd(chatPhone);					
				return contact;				
			}
			return null;
		}
 
        /// <summary>
        /// Passes the notice to Ed only when it implements IMessageDetailsView.
        /// </summary>
        internal void showNotice(String name, Boolean outgoing)
        {
            if (Ed is ChatControls.IMessageDetailsView)
                (Ed as ChatControls.IMessageDetailsView).showNotice(name, outgoing);
        }

        /// <summary>
        /// These explicit interface members only store the value. Unlike the public properties,
        /// they do not pass it on to Ed or Vi, so a caller that sets it through an
        /// IGlobalAccessHolder reference updates this engine alone.
        /// </summary>
        ILanmeniaIIGlobalAccess IGlobalAccessHolder.LanmeniaIIGlobalAccess
        {
            get { return lanmeniaIIGlobalAccess; }
            set { lanmeniaIIGlobalAccess = value; }
        }

        RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient IGlobalAccessHolder.LanmeniaIIWebApi
        {
            get { return lanmeniaIIWebApi; }
            set { lanmeniaIIWebApi = value; }
        }
	}
}
