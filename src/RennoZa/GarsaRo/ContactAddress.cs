using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII.DorroriaUnload;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// Where a call or a message to a contact goes (its call or message channel, resolved by ContactAddressResolver).
    /// IsInternal tells a phone number reached with the international prefix ("Int" numbers) from a SIP user.
    /// </summary>
    internal class ContactAddress : ContactAddressResolver
    {
        public enum AddressKind { Call, Chat }

        public ContactAddress(Contact contact, AddressKind kind)
            : base(contact, kind == AddressKind.Call ? ChannelKind.Call : ChannelKind.Message)
        {
        }

        public bool IsInternal() => GetIsExternal();
    }
}
