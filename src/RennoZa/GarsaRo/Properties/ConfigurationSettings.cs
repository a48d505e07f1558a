// The program's settings that the files read (ConfigurationSettings.Default.X): fixed defaults kept in the code,
// nothing is written back. The web API address is the stand-in server on this machine.
using System.Drawing;

namespace RennoZa.GarsaRo.Properties
{
    internal class ConfigurationSettings
    {
        internal static ConfigurationSettings Default { get; } = new ConfigurationSettings();

        // product
        internal string APPLICATION_NAME_SHORT => "Softphone";
        internal string APPLICATION_NAME_LONG => "Softphone for Windows";
        internal string DISPLAY_VERSION => "1.0";
        internal string CURRENCY_CHAR => "$";
        internal string INT_PREFIX => "00";
        internal string VOICEMAIL_PREFIX => "voicemail";
        internal int EMOT_SIZE => 20;

        // web API and web pages (the local stand-in server)
        internal string WEBAPI_SERWER => "http://127.0.0.1:8770/";
        internal string WEBAPI_USER => "softphone";
        internal string WEBAPI_PASSWORD => "softphone";
        internal string WEBAPI_DEVICE_ID_HEADER => "X-Device-Id";
        internal string WEBAPI_USER_AGENT => "Softphone/1.0 (Windows)";
        internal string WEBAPI_USER_AGENT_SHORT => "Softphone";
        internal string LINK_ACCOUNT => WEBAPI_SERWER + "account";
        internal string LINK_OFFERS => "";
        internal string LINK_EULA => WEBAPI_SERWER + "eula";
        internal string LINK_PRIVACY => WEBAPI_SERWER + "privacy";
        internal string LINK_COMPANY => WEBAPI_SERWER + "company";
        internal string LINK_DIALER => WEBAPI_SERWER + "dialer";
        internal string LINK_FB => WEBAPI_SERWER + "facebook";
        internal string LINK_GP => WEBAPI_SERWER + "googleplus";
        internal string LINK_TWITTER => WEBAPI_SERWER + "twitter";

        // contact and history list rows (60 px high)
        internal Point MAIN_LIST_AVATAR_LOC => new Point(10, 11);
        internal Size MAIN_LIST_AVATAR_SIZE => new Size(36, 36);
        internal Size MAIN_LIST_STAR_SIZE => new Size(20, 20);
        internal int MAIN_LIST_STAR_LEFT => 56;
        internal int MAIN_LIST_TEXT_LEFT => 56;
        internal int MAIN_LIST_TEXT_RIGHT => 10;
        internal int MAIN_LIST_NAME_TOP => 12;
        internal int MAIN_LIST_SUB_TOP => 32;
        internal int MAIN_LIST_DATE_TOP => 12;
        internal int MAIN_LIST_LINE_LEFT => 10;
        internal Font MAIN_LIST_NAME_FONT { get; } = new Font("Segoe UI", 9.75f, FontStyle.Bold);
        internal Font MAIN_LIST_SUB_FONT { get; } = new Font("Segoe UI", 8.25f);
        internal Font MAIN_LIST_DATE_FONT { get; } = new Font("Segoe UI", 8.25f);
        internal Color MAIN_LIST_NAME_COLOR_NORMAL => Color.FromArgb(64, 64, 64);
        internal Color MAIN_LIST_NAME_COLOR_SELECTED => Color.FromArgb(0, 120, 215);
        internal Color MAIN_LIST_SUB_COLOR => Color.Gray;
        internal Color MAIN_LIST_DATE_COLOR => Color.Gray;
        internal Color COLOR_SEPARATOR_ITEMS => Color.FromArgb(225, 225, 225);

        // popups and text frames
        internal Color POPUP_BACK_COLOR => Color.White;
        internal Color POPUP_MESSAGE_BACKGROUND => Color.FromArgb(245, 245, 245);
        internal Color POPUP_MESSAGE_NAME_COLOR => Color.FromArgb(64, 64, 64);
        internal Color POPUP_MESSAGE_SUB_COLOR => Color.Gray;
        internal Font POPUP_MESSAGE_NAME_FONT { get; } = new Font("Segoe UI", 9.75f, FontStyle.Bold);
        internal Color TEXT_FRAME_HIGHLIGHT => Color.FromArgb(0, 120, 215);
        internal Color TEXT_FRAME_DARK => Color.FromArgb(200, 200, 200);
    }
}
