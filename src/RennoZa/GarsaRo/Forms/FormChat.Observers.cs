using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;

namespace RennoZa.GarsaRo.Forms
{
    // What the main window asks of an open chat window when a message or a typing notice arrives.
    partial class FormChat
    {
        public Contact GetContact() { return contact; }

        /// <summary>Shows the message if it is of this window's contact; true if it is.</summary>
        public bool ActiveCallTheContact(ChatMessage message) { return AddMessage(message); }

        public void TypingStateChanged(string login, bool typing) { pnlMessages.SetTypingContact(login, typing); }
    }
}
