using System;
using System.Collections.Generic;
using System.Linq;
using RennoZa.Common.Enumerations;
using System.Drawing;
using System.Drawing.Imaging;
using RennoZa.Common.Services;
using RennoZa.Common.DataTypes;

/// <summary>
/// Contact info namespace
/// </summary>
namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Main contact class
    /// </summary>
    public class Contact : ItemCommon, ICloneable
    {
        /// <summary>
        /// Source for the 'duplicate' displayName property
        /// </summary>
        protected string lastName;

        /// <summary>
        /// Group the user is assigned to. Application-specific
        /// </summary>
        protected string groupID;

        /// <summary>
        /// Indicates if this contact is processed as 'deleted'
        /// </summary>
        protected bool deleted;

        /// <summary>
        /// Indicates if this contact is ignored by application
        /// </summary>
        protected bool ignored;

        /// <summary>
        /// Indicates if this contact is external (non-internal)
        /// </summary>
        protected bool unknown;

        /// <summary>
        /// Source for the contact display name property
        /// </summary>
        protected string displayName;

        /// <summary>
        /// Login name for this contact, when set will override the id as filename part
        /// </summary>
        protected string username;

        /// <summary>
        /// List containing all possible addresses for this contact
        /// </summary>
        protected ContactItemList<ContactItemAddress> addresses;

        /// <summary>
        /// List containing all possible phone numbers for this contact
        /// </summary>
        protected ContactItemList<ContactItemPhone> phones;

        /// <summary>
        /// List containing all possible profiles for this contact
        /// </summary>
        protected ContactItemList<ContactItemProfile> profiles;

        /// <summary>
        /// List containing all possible user-defined items for this contact
        /// </summary>
        protected ContactItemList<ContactItemCustom> customs;

        /// <summary>
        /// List containing all possible user-defined items for this contact
        /// </summary>
        protected ContactItemList<ContactItemCustom> eData;

        /// <summary>
        /// 24x24 icon for this contact, auto-loaded based on profile
        /// </summary>
        protected Bitmap avatarIcon;

        /// <summary>
        /// 150x150 icon for this contact, auto-loaded based on profile
        /// </summary>
        protected Bitmap avatarFull;

        /// <summary>
        /// Current user's rank. Used in a typesafe way for sorting (PR), online counts, etc.
        /// </summary>
        protected int rank;

        /// <summary>
        /// Current contact state
        /// </summary>
        protected EnumContactState currentState;

        /// <summary>
        /// Brief line of user's status
        /// </summary>
        protected string statusLine;

        /// <summary>
        /// True if this contact is Selected in the list
        /// </summary>
        protected bool isSelected;

        /// <summary>
        /// Current profile number
        /// </summary>
        protected int currentProfile;

        /// <summary>
        /// Default constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Contact()
        {
            lastName = "";
            groupID = "Buddy";
            deleted = false;
            ignored = false;
            unknown = false;
            currentState = EnumContactState.escOffline;
            isSelected = false;
            createLists();
            statusLine = "";
            username = "";
            displayName = "";
            rank = 0;
            currentProfile = 0;
        }

        /// <summary>
        /// Default constructor with id overrider
        /// </summary>
        /// <param name="overridenID">overriden id for this item</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Contact(string overridenID): base(overridenID)
        {
            lastName = "";
            groupID = "Buddy";
            currentState = EnumContactState.escOffline;
            deleted = false;
            ignored = false;
            unknown = false;
            createLists();
            isSelected = false;
            statusLine = "";
            username = "";
            displayName = "";
            rank = 0;
            currentProfile = 0;
        }

        /// <summary>
        /// Backcompatibility - assumes to be new contact
        /// </summary>
        /// <param name="firstName">firstname to set (displayName= +' '+lastName)</param>
        /// <param name="lastName">lastname to set (displayName= firstName+' '+)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Contact(string firstName, string lastName) : this()
        {
            this.firstName = firstName;
            this.lastName = lastName;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="con">contact to clone</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Contact(Contact con) : base(con)
        {
            firstName = con.firstName;
            lastName = con.lastName;
            groupID = con.groupID;
            deleted = con.deleted;
            ignored = con.ignored;
            unknown = con.unknown;
            statusLine = con.statusLine;
            currentState = con.currentState;
            isSelected = con.isSelected;
            username = con.username;
            displayName = con.displayName;
            rank = con.rank;
            currentProfile = con.currentProfile;
            avatarFull = (con.avatarFull != null) ? con.avatarFull : null;
            avatarIcon = (con.avatarIcon != null) ? con.avatarIcon : null;

            con.MessageChannel.CopyTo(MessageChannel);
            con.CallChannel.CopyTo(CallChannel);

            // Deep clone collections
            createLists();

            for (int i = 0; i < con.addresses.Count(); i++)
                addresses.itemAdd(new ContactItemAddress(con.addresses.itemAt(i)));

            for (int i = 0; i < con.customs.Count(); i++)
                customs.itemAdd(new ContactItemCustom(con.customs.itemAt(i)));

            for (int i = 0; i < con.profiles.Count(); i++)
                profiles.itemAdd(new ContactItemProfile(con.profiles.itemAt(i)));

            for (int i = 0; i < con.phones.Count(); i++)
                phones.itemAdd(new ContactItemPhone(con.phones.itemAt(i)));
            
            for (int i = 0; i < con.eData.Count(); i++)
                eData.itemAdd(new ContactItemCustom(con.eData.itemAt(i)));
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="con">contact to copy to</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CopyTo(Contact con)
        {
            if (this == con)
                return;

            base.CopyTo(con);

            con.lastName = lastName;
            con.groupID = groupID;
            con.deleted = deleted;
            con.ignored = ignored;
            con.unknown = unknown;
            con.statusLine = statusLine;
            con.isSelected = isSelected;
            con.currentState = currentState;
            con.username = username;
            con.displayName = displayName;
            con.rank = rank;
            con.currentProfile = currentProfile;
            con.avatarFull = (avatarFull != null) ? avatarFull : null;
            con.avatarIcon = (avatarIcon != null) ? avatarIcon : null;

            MessageChannel.CopyTo(con.MessageChannel);
            CallChannel.CopyTo(con.CallChannel);

            // Deep clone collections
            con.addresses.Clear();
            for (int i = 0; i < addresses.Count(); i++)
                con.addresses.itemAdd(new ContactItemAddress(addresses.itemAt(i)));

            con.customs.Clear();
            for (int i = 0; i < customs.Count(); i++)
                con.customs.itemAdd(new ContactItemCustom(customs.itemAt(i)));

            con.phones.Clear();
            for (int i = 0; i < phones.Count(); i++)
                con.phones.itemAdd(new ContactItemPhone(phones.itemAt(i)));
            if (phones.Primary != null)
            {
                ContactItemPhone primaryBefore = phones.Primary;
                ContactItemPhone primaryAfter = null;
                for (int i = 0; i < phones.Count(); i++)
                    if (primaryBefore.Number== con.phones.itemAt(i).Number)
                        primaryAfter = con.phones.itemAt(i);
                con.phones.Primary = primaryAfter;
            }

            con.profiles.Clear();
            for (int i = 0; i < profiles.Count(); i++)
                con.profiles.itemAdd(new ContactItemProfile(profiles.itemAt(i)));

            con.eData.Clear();
            for (int i = 0; i < eData.Count(); i++)
                con.eData.itemAdd(new ContactItemCustom(eData.itemAt(i)));
        }

        /// <summary>
        /// Initializes the lists to be empty
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void createLists()
        {
            addresses = new ContactItemList<ContactItemAddress>();
            phones = new ContactItemList<ContactItemPhone>();
            profiles = new ContactItemList<ContactItemProfile>();
            customs = new ContactItemList<ContactItemCustom>();
            eData = new ContactItemList<ContactItemCustom>();
        }

        /// <summary>
        /// Source for the 'duplicate' displayName property
        /// </summary>
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        /// <summary>
        /// Group the user is assigned to. Application-specific
        /// </summary>
        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }

        /// <summary>
        /// Indicates if this contact is processed as 'deleted'
        /// </summary>
        public bool Deleted
        {
            get { return deleted; }
            set { deleted = value; }
        }

        /// <summary>
        /// Indicates if this contact is ignored by application
        /// </summary>
        public bool Ignored
        {
            get { return ignored; }
            set { ignored = value; }
        }

        /// <summary>
        /// Indicates if this contact is external (non-internal)
        /// </summary>
        public bool Unknown
        {
            get { return unknown; }
            set { unknown = value; }
        }

        /// <summary>
        /// 24x24 icon for this contact, auto-loaded based on profile
        /// </summary>
        public Bitmap AvatarIcon
        {
            get { return avatarIcon; }
            set { avatarIcon = value; }
        }

        /// <summary>
        /// Current user's rank. Used in a typesafe way for sorting (PR), online counts, etc.
        /// </summary>
        public int Rank
        {
            get { return rank; }
            set { rank = Math.Min(5, Math.Max(0, value)); }
        }

        /// <summary>
        /// Current user's profile
        /// </summary>
        public int CurrentProfile
        {
            get { return currentProfile; }
            set { currentProfile = value; }
        }

        /// <summary>
        /// 150x150 icon for this contact, auto-loaded based on profile
        /// </summary>
        public Bitmap AvatarFull
        {
            get { return avatarFull; }
            set { avatarFull = value; }
        }


        /// <summary>
        /// Current contact state
        /// </summary>
        public EnumContactState CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        /// <summary>
        /// True if this contact is Selected in the list
        /// </summary>
        public bool IsSelected
        {
            get { return (isSelected); }
            set { isSelected = value; }
        }

        /// <summary>
        /// Brief line of user's status
        /// </summary>
        public string StatusLine
        {
            get { return statusLine; }
            set { statusLine = value; }
        }

        /// <summary>
        /// Login name for this contact, when set will override the id as filename part
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// Source for the contact display name property
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// List containing all possible addresses for this contact
        /// </summary>
        public ContactItemList<ContactItemAddress> Addresses
        {
            get { return addresses; }
            set { addresses = value;}
        }

        /// <summary>
        /// List containing all possible phone numbers for this contact
        /// </summary>
        public ContactItemList<ContactItemPhone> Phones
        {
            get { return phones; }
            set { phones = value; }
        }

        /// <summary>
        /// List containing all possible profiles for this contact
        /// </summary>
        public ContactItemList<ContactItemProfile> Profiles
        {
            get { return profiles; }
            set { profiles = value; }
        }

        /// <summary>
        /// List containing all possible user-defined items for this contact
        /// </summary>
        public ContactItemList<ContactItemCustom> Customs
        {
            get { return customs; }
            set { customs = value; }
        }

        /// <summary>
        /// List containing all possible user-defined items for this contact
        /// </summary>
        protected ContactItemList<ContactItemCustom> EData
        {
            get { return eData; }
            set { eData = value; }
        }

        /// <summary>
        /// Selected contact channel for outgoing messages
        /// </summary>
        private ContactChanellSelection cSelectedMessageChannel = new ContactChanellSelection();

        /// <summary>
        /// Selected contact channel for outgoing messages
        /// </summary>
        public ContactChanellSelection MessageChannel
        {
            get { return cSelectedMessageChannel; }
            set { cSelectedMessageChannel = value; }
        }

        /// <summary>
        /// Selected contact channel for outgoing calls
        /// </summary>
        private ContactChanellSelection cSelectedCallChannel = new ContactChanellSelection();

        /// <summary>
        /// Selected contact channel for outgoing calls
        /// </summary>
        public ContactChanellSelection CallChannel
        {
            get { return cSelectedCallChannel; }
            set { cSelectedCallChannel = value; }
        }

        /// <summary>
        /// Typesafe Comparer value
        /// </summary>
        public static EnumContactSortStyle CurrentSortStyle;

        /// <summary>
        /// Compare to another item
        /// </summary>
        /// <param name="obj">another Contact</param>
        /// <returns>comparison result</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int CompareTo(object obj)
        {
            Contact con;
            try
            {
                con = (Contact)obj;
            }
            catch (Exception)
            {
                return 0;
            }

            // Rank
            if ((this.rank != con.rank) && ((Contact.CurrentSortStyle == EnumContactSortStyle.ecssRankDateAdded) || (Contact.CurrentSortStyle == EnumContactSortStyle.ecssRankDisplayName) || (Contact.CurrentSortStyle == EnumContactSortStyle.ecssRankFirstName) || (Contact.CurrentSortStyle == EnumContactSortStyle.ecssRankID) || (Contact.CurrentSortStyle == EnumContactSortStyle.ecssRankLastName)))
                return (con.rank - this.rank);

            switch (CurrentSortStyle)
            {
                case EnumContactSortStyle.ecssDisplayName:
                case EnumContactSortStyle.ecssRankDisplayName:
                    return displayName.CompareTo(con.displayName);
                case EnumContactSortStyle.ecssLastName:
                case EnumContactSortStyle.ecssRankLastName:
                    return lastName.CompareTo(con.lastName);
                case EnumContactSortStyle.ecssFirstName:
                case EnumContactSortStyle.ecssRankFirstName:
                    return firstName.CompareTo(con.firstName);
                case EnumContactSortStyle.ecssDateAdded:
                case EnumContactSortStyle.ecssRankDateAdded:
                    return dateAdded.CompareTo(con.dateAdded);
                case EnumContactSortStyle.ecssID:
                case EnumContactSortStyle.ecssRankID:
                    return id.CompareTo(con.id);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Typesafe clone
        /// </summary>
        /// <returns>cloned contact</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return new Contact(this);
        }
    }
}
