namespace ChatHistory
{
    // Other names of the accessors, as the conversation view reads a row (ChatWebDefinition).
    partial class ChatListEntry
    {
        public ChatListEntryKind GetDefType() { return GetKind(); }
        public string GetName() { return GetText(); }
    }
}
