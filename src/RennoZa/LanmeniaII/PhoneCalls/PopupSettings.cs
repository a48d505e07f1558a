// When the call and chat pop-ups show.
namespace RennoZa.LanmeniaII.PhoneCalls
{
    internal static class PopupSettings
    {
        public enum PopupMode { WhenInTray, Always, Never }
    }
}
