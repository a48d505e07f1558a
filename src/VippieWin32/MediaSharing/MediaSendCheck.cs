using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII.DorroriaUnload;

namespace VippieWin32.MediaSharing
{
    /// <summary>
    /// Whether a file or picture can be sent to a contact, and to which address: files go over the message channel,
    /// and only to SIP users (not to phone numbers, which IsInternal reports).
    /// </summary>
    internal class MediaSendCheck : ContactAddressResolver
    {
        public enum MediaType { mt_file, mt_picture }

        public MediaSendCheck(Contact contact, MediaType type) : base(contact, ChannelKind.Message)
        {
        }

        public bool CanSend() => GetIsResolved();

        public bool IsInternal() => GetIsExternal();
    }
}
