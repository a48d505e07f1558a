using System;

namespace RennoZa.Common.Chat
{
    /// <summary>
    /// One conversation of the chat history: its latest message and the contact it is with.
    /// </summary>
    public class ChatDataItemGroup
    {
        public string ID = "";
        public DateTime DateAdded;
        public string ContactID = "";
        public string DisplayName = "";
        public string Status = "";
    }
}
