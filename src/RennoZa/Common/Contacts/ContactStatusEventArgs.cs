using System;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Presence of one contact has changed.
    /// </summary>
    public class ContactStatusEventArgs : EventArgs
    {
        public ContactStatusEventArgs(ContactStatus status)
        {
            ContactStatus = status;
        }

        public ContactStatus ContactStatus { get; private set; }

        public string ContactID
        {
            get { return ContactStatus != null ? ContactStatus.ContactID : ""; }
        }
    }
}
