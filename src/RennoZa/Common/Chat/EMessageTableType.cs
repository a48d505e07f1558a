/*
 * Selects a message table: current, separate remote, or one-item.
 */
namespace RennoZa.Common.Chat
{
    public enum EMessageTableType
    {
        httCurrentMessage,
        httDifferentRemoteTableForMessages,
        httOneItemTable
    }
}
