namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The signed-in account's web API credentials as the main window reads them: the SIP login and password
    /// of the given account (the web API server accepts them as the login pair).
    /// </summary>
    internal static class Globals
    {
        public static string getUsername(int acc_id) { return RennoZa.App.AppCenter.Instance.getUsername(acc_id); }

        public static string getData(int acc_id) { return RennoZa.App.AppCenter.Instance.getData(acc_id); }
    }
}
