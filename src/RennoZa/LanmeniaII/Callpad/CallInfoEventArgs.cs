// A call tile's button was clicked: the tile's number, the call (empty for a call still to make), its contact and address.
using System;
using RennoZa.Common.Contacts;

namespace RennoZa.LanmeniaII.Callpad
{
    public class CallInfoEventArgs : EventArgs
    {
        public CallInfoEventArgs(int callInfoId, string callId, Contact contact, string remoteInfo)
        {
            CallInfoId = callInfoId;
            CallId = callId;
            Contact = contact;
            RemoteInfo = remoteInfo;
        }

        public int CallInfoId { get; private set; }
        public string CallId { get; private set; }
        public Contact Contact { get; private set; }
        public string RemoteInfo { get; private set; }
    }
}
