namespace ChatWindowsManager
{
    partial class ChatListEngine<P, R, S, T>
    {
        /// <summary>A contact's typing notice reached the program: the open conversation shows it.</summary>
        public void TypingStateChanged(string login, bool typing) { showNotice(login, typing); }
    }
}
