// The event of a pop-up's button: which call (empty once ended), its remote address and its contact.
using System;
using RennoZa.Common.Contacts;

namespace RennoZa.LanmeniaII.PhoneCalls
{
    internal static class CallPopupEvents
    {
        public delegate void PopupActionHandler(object sender, PopupActionEventArgs e);

        public class PopupActionEventArgs : EventArgs
        {
            readonly string callId, remoteInfo;
            readonly Contact contact;

            public PopupActionEventArgs(string callId, string remoteInfo, Contact contact)
            {
                this.callId = callId ?? "";
                this.remoteInfo = remoteInfo ?? "";
                this.contact = contact;
            }

            public string GetCallId() { return callId; }
            public string GetRemoteInfo() { return remoteInfo; }
            public Contact GetContact() { return contact; }
        }
    }
}
