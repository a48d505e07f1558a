using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII.DorroriaUnload;

namespace RennoZa.GarsaRo.Chat
{
    /// <summary>
    /// The address a message to a contact goes to: the contact's message channel, resolved by ContactAddressResolver.
    /// An "int" address goes over the phone network as a paid text.
    /// </summary>
    internal class SocketData : ContactAddressResolver
    {
        public enum EChatSocket
        {
            None,
            Attachments
        }

        private readonly EChatSocket flags;

        public SocketData(Contact contact, EChatSocket flags)
            : base(contact, ChannelKind.Message)
        {
            this.flags = flags;
        }

        public bool IsValid() { return GetIsResolved() && !string.IsNullOrEmpty(GetAddress()); }
        public bool IsAddressInt() { return GetIsExternal(); }
        public bool AttachmentsAllowed() { return flags == EChatSocket.Attachments && !GetIsExternal(); }
    }
}
