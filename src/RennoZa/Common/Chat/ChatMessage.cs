using System;
using System.Collections.Generic;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Contacts;
using RennoZa.Common.DataTypes;


namespace RennoZa.Common.Chat
{
    public class ChatMessage : ItemCommon, ICloneable
    {
        /// <summary>
        /// True if this is an incoming message
        /// </summary>
        protected bool incoming;

        /// <summary>
        /// This is the contact to use my idx number in messageChannel
        /// </summary>
        protected string localContact;

        /// <summary>
        /// Internal contact address format
        /// </summary>
        protected string address;

        /// <summary>
        /// True if address holds a valid internal contact address
        /// </summary>
        protected bool addressInt;

        /// <summary>
        /// After addressInt is true, then displayname should be set in order to easier process
        /// </summary>
        protected string displayname;

        /// <summary>
        /// Contact ID (database ContactID)
        /// </summary>
        protected string contactID;

        /// <summary>
        /// Message text
        /// </summary>
        protected string messageText;

        /// <summary>
        /// Current status of this message
        /// </summary>
        protected string status;

        private string messID;

        private string attachmentID;

        private string attType;

        private string pathThumbnail;

        private string pathFull;

        RennoZa.Common.Contacts.Contact attachment;

        /// <summary>
        /// Strings start empty and status starts as "n/a", but localContact, address, displayname
        /// and contactID stay null until set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChatMessage()
        {
            incoming = false;
            messageText = "";
            status = "n/a";
            messID = "";
            attachmentID = "";
            attType = "";
            pathThumbnail = "";
            pathFull = "";
        }

        /// <summary>
        /// Copies every field of this class on top of what the base copy takes; keep it in step
        /// with CopyTo when a field is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChatMessage(ChatMessage sourceMessage): base(sourceMessage)
        {
            incoming = sourceMessage.incoming;
            localContact = sourceMessage.localContact;
            messageText = sourceMessage.messageText;
            status = sourceMessage.status;
            address = sourceMessage.address;
            addressInt = sourceMessage.addressInt;
            displayname = sourceMessage.displayname;
            attachment = sourceMessage.attachment;
            contactID = sourceMessage.contactID;

            messID = sourceMessage.messID;
            attachmentID = sourceMessage.attachmentID;
            attType = sourceMessage.attType;
            pathThumbnail = sourceMessage.pathThumbnail;
            pathFull = sourceMessage.pathFull;
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="cm">destination ChatMessage</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CopyTo(ChatMessage cm)
        {
            base.CopyTo(cm);
            cm.incoming = incoming;
            cm.localContact = localContact;
            cm.address = address;
            cm.addressInt = addressInt;
            cm.displayname = displayname;
            cm.contactID = contactID;
            cm.messageText = messageText;
            cm.status = status;
            cm.attachment = attachment;
            cm.messID = messID;
            cm.attachmentID = attachmentID;
            cm.attType = attType;
            cm.pathThumbnail = pathThumbnail;
            cm.pathFull = pathFull;
        }

        /// <summary>
        /// True is this is an incoming message
        /// </summary>
        public bool Incoming
        {
            get { return incoming; }
            set { if (incoming == value) return; incoming = value;}
        }

        /// <summary>
        /// This is the contact to use my idx number in messageChannel
        /// </summary>
        public string LocalContact
        {
            get { return localContact; }
            set { localContact = value; }
        }

        /// <summary>
        /// Internal contact address format
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// True if address holds a valid internal contact address
        /// </summary>
        public bool AddressInt
        {
            get { return addressInt; }
            set { addressInt = value; }
        }

        /// <summary>
        /// After addressInt is true, then displayname should be set in order to easier process
        /// </summary>
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }

        /// <summary>
        /// Contact ID (database ContactID)
        /// </summary>
        public string ContactID
        {
            get {return contactID; }
            set { contactID = value; }
        }

        /// <summary>
        /// Message text
        /// </summary>
        public string MessageText
        {
            get { return messageText; }
            set { if (messageText == value) return; messageText = value;}
        }

        /// <summary>
        /// Current status of this message
        /// </summary>
        public string Status
        {
            get { return status; }
            set { if (status == value) return; status = value; }
        }
        public string MessID
        {
            get { return messID; }
            set { messID = value; }
        }
        public string AttID
        {
            get { return attachmentID; }
            set { attachmentID = value; }
        }
        public string AttType
        {
            get { return attType; }
            set { attType = value; }
        }
        public string PathThumb
        {
            get { return pathThumbnail; }
            set { pathThumbnail = value; }
        }
        public string PathFull
        {
            get { return pathFull; }
            set { pathFull = value; }
        }

        /// <summary>
        /// Contact referenced to this fragment
        /// </summary>
        public Contact Contact
        {
            get { return attachment; }
            set { attachment = value; }
        }

        /// <summary>
        /// Display representation
        /// </summary>
        /// <returns>address and message text</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() 
        {
            // Incoming messages show the sender address and outgoing ones the local contact; a
            // null part yields "<> text", since string concatenation treats null as empty.
            return "<" + (Incoming? address: LocalContact) + "> " + MessageText;
        }

        /// <summary>
        /// Typesafe Comparer value
        /// </summary>
        public static EnumMessageSortStyle CurrentSortStyle = EnumMessageSortStyle.ehssDateAdded;

        /// <summary>
        /// Compare to another message
        /// </summary>
        /// <param name="obj">another ChatMessage</param>
        /// <returns>comparison result</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int CompareTo(object obj)
        {
            ChatMessage sm;
            // A non-ChatMessage argument makes the cast throw, and the message then compares equal
            // to it instead of failing.
            try
            {
                sm = (ChatMessage)obj;
            }
            catch (Exception)
            {
                return 0;
            }

            // An unknown sort style also compares equal, which leaves the order of the items
            // undefined.
            switch (CurrentSortStyle)
            {
                case EnumMessageSortStyle.ehssID:
                    return id.CompareTo(sm.id);
                case EnumMessageSortStyle.ehssDateAdded:
                    return dateAdded.CompareTo(sm.dateAdded);
                case EnumMessageSortStyle.ehssDateEdited:
                    return sm.dateAdded.CompareTo(dateAdded);
                case EnumMessageSortStyle.ehssName:
                    return firstName.CompareTo(sm.firstName);
                case EnumMessageSortStyle.ehssContactDisplayName:
                    // If either message has no Contact they compare equal, so such messages can
                    // land anywhere among those that have one.
                    if (attachment != null && sm.attachment != null)
                        return attachment.DisplayName.CompareTo(sm.attachment.DisplayName);
                    else return 0;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Untypesafe clone
        /// </summary>
        /// <returns>cloned message</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object ICloneable.Clone()
        {
            return new ChatMessage(this);
        }
    }
}
