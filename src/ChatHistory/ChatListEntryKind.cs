namespace ChatHistory
{
    /// <summary>
    /// What a row of the conversation history shows; a Text row (Contact) names who wrote the messages below it.
    /// </summary>
    internal enum ChatListEntryKind
    {
        Text,
        Date,
        Message,
        Contact = Text
    }
}
