using RennoZa.Common.Chat;

namespace ChatControls
{
    /// <summary>
    /// What the chat engine asks of the open conversation view (the engine's edit view).
    /// </summary>
    internal interface IMessageDetailsView
    {
        /// <summary>A message's sending progress or state has changed.</summary>
        void setMessageStatus(ChatMessage message, double progress);

        /// <summary>A message is being sent from this conversation.</summary>
        void onSendMessage(ChatMessage item);

        /// <summary>The contact with the given login starts (true) or stops typing.</summary>
        void showNotice(string login, bool typing);
    }
}
