// The name a call shows: its contact's name, else the far end's display name, else its address.
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.Callpad
{
    internal static class CallName
    {
        public static string Of(AppCallInfo c)
        {
            if (c.contact != null && !string.IsNullOrEmpty(c.contact.DisplayName)) return c.contact.DisplayName;
            if (!string.IsNullOrEmpty(c.dispName)) return c.dispName;
            return !string.IsNullOrEmpty(c.remote_display_name) ? c.remote_display_name : c.remote_info;
        }
    }
}
