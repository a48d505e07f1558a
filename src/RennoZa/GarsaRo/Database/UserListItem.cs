namespace RennoZa.GarsaRo.Database
{
    /// <summary>
    /// One saved user in the login control's user list: shown by the name the user signs in with (nickname),
    /// and holding the id under which the user's data is stored (UserName).
    /// </summary>
    internal class UserListItem
    {
        public UserListItem(string nickname, string userName)
        {
            Nickname = nickname;
            UserName = userName;
        }

        public string Nickname { get; private set; }

        public string UserName { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Nickname) ? UserName : Nickname;
        }
    }
}
