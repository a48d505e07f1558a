/*
 * Lets a chat control receive each new chat message and configuration-change notices.
 */
using System.Windows.Forms;
using RennoZa.Common.Chat;

namespace RennoZa.App.Interfaces
{
    public interface IViewChatMessage
    {
        Control TheChatForm { get; }

        void NewChatMessage(ChatMessage cmd);

        void ConfigChanged();
    }
}
