/*
 * Identifies callpad buttons: end call, hold, video, chat, record, mute, dialpad, merge and
 * transfer.
 */
namespace RennoZa.UI.Common.Enumerations
{
    public enum EnumCallpadButtons
    {
        ecbEndCall,
        ecbHold,
        ecbVideo,
        ecbChat,
        ecbRecord,
        ecbMute,
        ecbDialpad,
        ecbMerge,
        ecbTransfer
    }
}
