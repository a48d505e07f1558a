using RennoZa.GarsaRo.ChatHelpers;

namespace RennoZa.GarsaRo.Chat
{
    /// <summary>
    /// A chat message split into its control tag and text, read through ChatFunctionData:
    /// "~[ID:n]text" (message id), "~[CONF:n]" (read receipt), "~[ATT:'id' :'type' :'extension']" (attachment).
    /// A message without a tag is ecfNORM.
    /// </summary>
    internal class ChatFunction
    {
        public EChatFunction Function;
        public string Text = "";
        public string MessageId = "";
        public string AttachmentId = "";
        public string AttachmentType = "";
        public string AttachmentExtension = "";

        public static ChatFunction Parse(string text)
        {
            ChatFunction f = new ChatFunction();
            ChatFunctionData d = ChatFunctionData.DecodeMessage(text ?? "");
            f.Function = d.Function;
            f.Text = d.Function == EChatFunction.ecfNone ? (text ?? "") : d.Message;
            f.MessageId = d.IdText;
            f.AttachmentId = d.AttachmentName;
            f.AttachmentType = d.AttachmentSize;
            f.AttachmentExtension = d.AttachmentPath;
            return f;
        }
    }
}
