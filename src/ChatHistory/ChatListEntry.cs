using System;
using RennoZa.Common.Chat;

namespace ChatHistory
{
    partial class ChatListEntry
    {
        private ChatListEntryKind kind;
        private String text;
        private DateTime date;
        private ChatMessage message;

        public ChatListEntry(String text)
        {
            kind = ChatListEntryKind.Text;
            this.text = text;
        }


        public ChatListEntry(DateTime date)
        {
            kind = ChatListEntryKind.Date;
            this.date = date;
        }

        public ChatListEntry(ChatMessage message)
        {
            kind = ChatListEntryKind.Message;
            this.message = message;
        }

        public ChatListEntryKind GetKind()
        {
            return kind;
        }

        public String GetText()
        {
            return text;
        }

        public DateTime GetDate()
        {
            return date;
        }

        public ChatMessage GetMessage()
        {
            return message;
        }

    }
}
