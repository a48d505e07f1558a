// Other names under which the pieces of MainForm read the controls that its designer (MainForm.Designer.cs) declares
// and call the handlers that it wires. Each line below joins one pair.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using RennoZa.Common.Controls;
using RennoZa.Common.Delegates;
using RennoZa.GarsaRo.Controls;
using Softphone;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        // left side: sections, filters, lists
        private TextEdit txtContactsFilter => txtFilterContacts;
        private LabelControl btnEditFavorites => lblFavorites;
        // InitializeContacts brings it to the front once the engine has put its list (docked Fill) into pnlContacts:
        // docked last, the list fills the space under the add-contact bar (docked Top) instead of lying under it.
        private Control contactsToolbar => contactsEngine.Li;
        private PanelControl pnlContacs => contactsListPanel;
        private PanelControl chatListPanel => pnlMessages;
        private SyraTia.DialpadBase pnlDialpad => dialpadMain;

        // the "more" and "invite" pages
        private DevicesSettingsControl settingsControl => pnlSettings;
        private UserProfileControl personalDataControl => pnlPersonalData;
        private HelpPanel helpControl => pnlHelp;

        // navigation, top user, banners
        private MainMenuMenu mainMenu => pnlMainMenu;
        private MainMenuMenu blinkPanel => pnlMainMenu;
        private Softphone.Controls.PanelNoInternet pnlUpdateAppAvailable => pnlNoInternet;

        // window frame: left and right halves, custom title bar, tray menu
        private PanelControl pcLeft => pnlLeft;
        private PanelControl contentPanel => pnlLeft;
        private PanelControl navigationPanel => pnlLeft;
        private PanelControl pcRight => pnlRight;
        private PanelControl panelRight => pnlRight;
        private PanelControl panelMain => pnlRight;
        private LabelControl lblCaption => titleLabel;

        // the designer's InitializeComponent

        // handlers the designer wires, joined to the pieces' readable handlers
        private void btnAddContact_Click(object s, EventArgs e) => ShowAddContact(ContactFromFilter());
        private void pnlSettings_SaveClicked(object s, EventArgs e) => UpdateSettingsData();
        private void pnlPersonalData_PrepareMyAvatar(object s, EventArgs e) => PrepareMyAvatar();
        private void quitMenuItem_Click(object s, EventArgs e) => CloseApplication();
        private void logoutMenuItem_Click(object s, EventArgs e) => DoLogout();
        private void VippieMainForm_SizeChanged(object s, EventArgs e) => UpdateTitleBarLayout();
        private void OnDialpadClick(object s, DialpadEventArgs e) => dialpadMain_Clicked(s, e);
    }
}
