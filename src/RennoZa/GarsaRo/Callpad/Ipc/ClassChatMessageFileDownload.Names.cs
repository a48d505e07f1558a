// Names under which callers read this web API request.
using RennoZa.Common.Chat;

namespace RennoZa.GarsaRo.Callpad.Ipc
{
    partial class ClassChatMessageFileDownload
    {
        public ChatMessage GetMessage() { return Message; }
        public string PathToFile() { return FilePath; }
        // open the file when it has come (the flag the constructor takes as "processed")
        public bool getRunOnFinish() { return Processed; }
        public void setRunOnFinish(bool value) { Processed = value; }
    }
}
