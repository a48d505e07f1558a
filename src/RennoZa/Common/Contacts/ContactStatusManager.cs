using System;
using System.Collections.Generic;
using RennoZa.Common.Enumerations;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Presence of the contacts: keeps one ContactStatus per SIP login, stored in SQLite3Contacts,
    /// and raises ContactStatusChanged when a presence line changes it.
    /// </summary>
    public class ContactStatusManager
    {
        private readonly Dictionary<string, ContactStatus> statuses = new Dictionary<string, ContactStatus>();

        public event EventHandler<ContactStatusEventArgs> ContactStatusChanged;

        /// <summary> asked to fetch the avatar of a contact (id, last change) when it is newer than the stored one </summary>
        public Action<string, DateTime> getAvatarD;

        public ContactStatus getStatus(string id)
        {
            id = id ?? "";
            lock (statuses)
            {
                ContactStatus status;
                if (!statuses.TryGetValue(id, out status))
                {
                    try { status = SQLite3Contacts.getInstance().getContactStatus(id); }
                    catch { status = null; }
                    statuses[id] = status = status ?? new ContactStatus(id);
                }
                return status;
            }
        }

        public void updateCurrentStatus(string id, EnumContactState state, DateTime avatarLC, string statusLine, DateTime statusLineTime)
        {
            ContactStatus status = getStatus(id);
            bool avatarChanged = avatarLC > status.AvatarLC;
            status.Status = state;
            if (statusLineTime >= status.StatusLineTime)
            {
                status.StatusLine = statusLine ?? "";
                status.StatusLineTime = statusLineTime;
            }
            if (avatarChanged)
            {
                status.AvatarLC = avatarLC;
            }
            Save(status);
            if (avatarChanged && getAvatarD != null)
            {
                getAvatarD(id, avatarLC);
            }
            OnChanged(status);
        }

        public void updateAvatar(string id, string avatarPath, DateTime avatarLC)
        {
            ContactStatus status = getStatus(id);
            status.AvatarPath = avatarPath;
            status.AvatarLC = avatarLC;
            Save(status);
            OnChanged(status);
        }

        private static void Save(ContactStatus status)
        {
            try { SQLite3Contacts.getInstance().updateContactStatus(status); }
            catch { }
        }

        private void OnChanged(ContactStatus status)
        {
            EventHandler<ContactStatusEventArgs> handler = ContactStatusChanged;
            if (handler != null)
            {
                handler(this, new ContactStatusEventArgs(status));
            }
        }
    }
}
