namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The signed-in user's profile as last read from the web API (the fields of CTpresonalData).
    /// </summary>
    internal static class UserProfile
    {
        public static string fn = "", ln = "", un = "", em = "", co = "", ci = "", sx = "", tz = "", bd = "", sp = "", pn = "", cc = "";
    }
}
