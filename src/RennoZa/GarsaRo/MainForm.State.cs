// The main window's state. Its pieces came from several versions of the program and name the same thing differently
// (the application core is appCe, AppCore, sipEngine, PhoneApp and LNOKALJ…; the contact list engine is contactsEngine,
// myContactsEngine, lvContacts, contactsData and PNFCLBI…): each thing is declared once and each other name joins it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Forms;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        // ---- the application core (AppCenter's single instance)
        private AppCenter appCe { get => AppCenter.Instance; set { } }
        private AppCenter AppCenterInstance { get => AppCenter.Instance; set { } }
        private AppCenter AppCore => appCe;
        private AppCenter sipEngine => appCe;
        private AppCenter PhoneApp => appCe;
        private AppCenter appController => appCe;

        // ---- the item engines: contacts, the contact picker, recents, voicemail, chat
        private ContactsEngine contactsEngine;
        private ContactsEngine myContactsEngine { get => contactsEngine; set => contactsEngine = value; }
        private ContactsEngine lvContacts => contactsEngine;
        private ContactsEngine contactsData => contactsEngine;
        private ContactsEngine ContactsEngine => contactsEngine;
        private ContactsEngine selectContactsEngine;
        private ContactsEngine myContactsSelectEngine => selectContactsEngine;
        private ContactsEngine selectContactEngine => selectContactsEngine;
        private ContactsEngine lvFriends => selectContactsEngine;
        private ContactsEngine SearchEngine => selectContactsEngine;
        private RecentsEngine historyEngine;
        private RecentsEngine myHistoryEngine => historyEngine;
        private RecentsEngine callHistoryEngine => historyEngine;
        private RecentsEngine historycontrol1 => historyEngine;
        private RecentsEngine historyData => historyEngine;
        private VoicemailsEngine voicemailEngine;
        private VoicemailsEngine myVoicemailEngine => voicemailEngine;
        private VoicemailsEngine voicemailcontrol1 => voicemailEngine;
        private VoicemailsEngine voicemailData => voicemailEngine;
        private VoicemailsEngine eventsEngine => voicemailEngine;
        private MessagesEngine chatEngine;
        private MessagesEngine myChatEngine => chatEngine;
        private MessagesEngine messagesEngine => chatEngine;
        private MessagesEngine chatmessagesControl1 => chatEngine;
        private MessagesEngine chatData => chatEngine;

        // ---- presence, country search, popups, settings dialog
        private ContactStatusManager presenceEngine;
        private ContactStatusManager dstatusManager => presenceEngine;
        private RennoZa.GarsaRo.Contacts.FormCountries frmCountries;
        private RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager popUpFormsManager;
        private RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager popupsManager => popUpFormsManager;
        private RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager chatNotifier => popUpFormsManager;
        private RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager voicemailPopup => popUpFormsManager;
        private RennoZa.DraneVex.Settings.SettingsDlg settingsDialog;

        // ---- the call view in the right panel, the calls and voicemail calls it shows
        private CallViews.MainCallView mainCallView;
        private CallViews.MainCallView pnlActiveCall => mainCallView;
        private CallViews.MainCallView pnlCall => mainCallView;
        private CallViews.MainCallView callView => mainCallView;
        private CallViews.MainCallView callsView => mainCallView;
        private CallViews.MainCallView callControl => mainCallView;
        private CallViews.MainCallView videoView => mainCallView;
        private Dictionary<string, AppCallInfo> localCiTable = new Dictionary<string, AppCallInfo>();
        private Dictionary<string, AppCallInfo> calls => localCiTable;
        private Dictionary<string, AppCallInfo> localConfCiTable = new Dictionary<string, AppCallInfo>();
        private Dictionary<string, AppCallInfo> localVmTable = new Dictionary<string, AppCallInfo>();
        private Dictionary<string, CRnumber> numberRates => crNumbers;

        // ---- chat windows and file transfers
        private List<FormChat> detachedChats => chatForms;
        private List<string> tempFilesDownloading = new List<string>();
        private List<string> tempFilesUploading = new List<string>();
        private ChatMessage currentSelectMessage;
        private ChatMessage forwardedMessage { get => currentSelectMessage; set => currentSelectMessage = value; }
        private EnumSelectPlace selectPlace;
        private IGrayer selectContactGrayer;
        private bool messageViewInitialized;
        private Cursor fStarOnCursor, fStarOffCursor;
        private Contact fDraggedContact;
        private string fDeleteContactID, fDeleteChatContactID, fDeleteHistoryContactID, fDeleteVoicemailContactID;

        // ---- sign-in: credentials being tried, web API server list, login form
        private string loginUserName, loginPassword; // user name, password
        private bool loginSavePassword, loginAutoLogin;  // save password, auto login
        private List<BOneServer> serverList;
        private List<BOneServer> destinations => serverList;
        private LoginModels.LoginConditions loginCond => LoginModels.LoginConditions.Current;
        private List<CTcontact> webContacts;
        private int readAllContactsTriesCounter;
        private int contactsPageIndex;
        private SplashForm _splashForm;
        private LoginForm _loginForm;
        private LoginForm loginForm => _loginForm;
        private StartupConfiguration appConfiguration = new StartupConfiguration();
        private StartupConfiguration AppConfiguration => appConfiguration;
        private DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;
        private DevExpress.LookAndFeel.UserLookAndFeel mDefaultLookAndFeel => lookAndFeel ?? DevExpress.LookAndFeel.UserLookAndFeel.Default;

        // ---- the user: profile, balance
        private CTpresonalData personalData;
        // the profile as showResUserData last read it from the web API (and the profile panel last saved it)
        private CTpresonalData currentProfile => new CTpresonalData { fn = UserProfile.fn, ln = UserProfile.ln, un = UserProfile.un, em = UserProfile.em, co = UserProfile.co, ci = UserProfile.ci, sx = UserProfile.sx, tz = UserProfile.tz, bd = UserProfile.bd, sp = UserProfile.sp, pn = UserProfile.pn, cc = UserProfile.cc };
        private double accountBalance;
        private double currentBalance => accountBalance;
        private int instanceID;
        private int appInstanceId => instanceID;
        private int AppInstanceId => instanceID;

        // ---- the window: state flags, navigation, layout
        private ApplicationState.StateFlags AppState => appState;
        private ApplicationState.StateFlags currentWS => appState;
        private ApplicationState.StateFlags MainViewState => appState;
        private ApplicationState.StateFlags FormState => appState;
        private ApplicationState.StateFlags AppStatus => appState;
        private bool lastInternetUnavailable;
        private uint lastNetworkInfo;
        private EnumAppViewPage currentViewPage;
        private EnumAppViewPage currentAppViewPage { get => currentViewPage; set => currentViewPage = value; }
        private EnumAppViewPage currentPage => currentViewPage;
        private EnumAppViewPage appViewpage => currentViewPage;
        private EnumAppViewPage lastPage => currentViewPage;
        private int currentMenuSubSelection;
        private MainMenuSelectionEnum currentMainMenuSelection => currentMenuSelection;
        private int currentRecentsTab => currentMenuSelection == MainMenuSelectionEnum.mmsRecents ? Math.Max(1, currentMenuSubSelection) : 0;
        private MainMenuSelectionEnum helpReturnSelection;
        private int helpReturnSubSelection;
        private bool tutorialShown;
        private bool isAppActive = true;
        private bool mainFocused;
        private bool isActive { get => isAppActive; set => isAppActive = value; }
        private bool suspendActive;
        private DateTime lastDeactivateTime;
        private FormWindowState currentWindowState = FormWindowState.Normal;
        private bool isAnimating, isCallViewExpanded, oldRight, IsMinimized;
        private int animationStep;
        private readonly Timer animationTimer = new Timer();
        private int blinkCounter, blinkMaxCount = 6;
        private NotifyIcon Notify;
        private readonly Label lbVersion = new Label { Visible = false };
        private Size formMinimumSize, formMaximumSize;
        private bool globalConfirmationVisible;
        private int normalTitleHeigth => titleBarPanel.Height;
        private int LeftSplitterControlSize => sqlLeft.Width;
        private MainForm myAppEngine => this;
        private Dictionary<string, AppCallInfo> AttachedCalls => localCiTable;
        private DevExpress.XtraEditors.PanelControl pnlNotifications => pnlRight;
        private WindowMeasures appGlobals;
        private WindowMeasures AppGlobals => appGlobals ?? (appGlobals = new WindowMeasures(this));
        private MainForm AppSettingsHelper => this;
        private int GetContactTabFilterIndex() => currentMenuSelection == MainMenuSelectionEnum.mmsContacts ? Math.Max(1, currentMenuSubSelection) : 1;
        private NavigationPages navigationManager => navigationPages ?? (navigationPages = new NavigationPages(this));
        private NavigationPages navigationPages;
        private MainWindowSizes windowSizes = new MainWindowSizes();

        /// <summary>The recents list with its details panel (the list rows are the recents rows).</summary>
        internal sealed class RecentsEngine : AppHistory.AppHistoryEngine<RennoZa.Common.History.HistoryViewDetails, RennoZa.Common.History.HistoryViewDetails, RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList, RennoZa.UI.History.HistoryListDisplay>
        {
            public RecentsEngine(Control listParent, Control editsParent, RennoZa.Common.Interfaces.IPlaceholder placeholder) : base(listParent, editsParent, placeholder) { }
            public void SetGlobalAccess(IGarsaRoGlobalAccess access) => LanmeniaIIGlobalAccess = access;
            public void SetVippieIIGlobalAccess(IGarsaRoGlobalAccess access) { LanmeniaIIGlobalAccess = access; LanmeniaIIWebApi = access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient; }
            public void DeleteContactID(string contactId) => RemoveContact(contactId);
            public void UpdateContact(Contact contact) => UpdateItemsOfContact(contact);
            public RennoZa.Common.History.HistoryDataItem findItemForContact(Contact contact) => FindItemByContact(contact);
            public void historyItemDelete(string contactId) => DeleteHistoryWithContact(contactId);
        }

        /// <summary>The voicemail list (the voicemail rows of the history) with the voicemail details panel.</summary>
        internal sealed class VoicemailsEngine : RennoZa.App.BusinessLogicLayer.CommonVoicemailList<SyraTia.VoicemailViewDetails, SyraTia.VoicemailViewDetails, RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList, RennoZa.UI.History.HistoryListDisplay>
        {
            public VoicemailsEngine(Control listParent, Control editsParent, RennoZa.Common.Interfaces.IPlaceholder placeholder) : base(listParent, editsParent, placeholder) { }
            public void SetGlobalAccess(IGarsaRoGlobalAccess access) => LanmeniaIIGlobalAccess = access;
            public void SetVippieIIGlobalAccess(IGarsaRoGlobalAccess access) { LanmeniaIIGlobalAccess = access; LanmeniaIIWebApi = access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient; }
            public void DeleteContactID(string contactId) => RemoveContact(contactId);
            public void UpdateContact(Contact contact) => UpdateItemsOfContact(contact);
            public RennoZa.Common.History.HistoryDataItem findItemForContact(Contact contact) => FindItemByContact(contact);
            public void voicemailItemDelete(string contactId) => removeAllItemsWithDisplayName(contactId);
        }

        /// <summary>The conversations list with the conversation panel.</summary>
        internal sealed class MessagesEngine : ChatWindowsManager.ChatListEngine<MessageViews.MessageViewDetails, MessageViews.MessageViewDetails, PhoneSystemTray.ViewModelChatEntryView, PhoneSystemTray.ChatMessageDisplayList>
        {
            public MessagesEngine(Control listParent, Control editsParent, RennoZa.Common.Interfaces.IPlaceholder placeholder) : base(listParent, editsParent, placeholder) { }
            public void SetGlobalAccess(IGarsaRoGlobalAccess access) => LanmeniaIIGlobalAccess = access;
            public void SetVippieIIGlobalAccess(IGarsaRoGlobalAccess access) { LanmeniaIIGlobalAccess = access; LanmeniaIIWebApi = access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient; }
            public void DeleteContactID(string contactId) => removeContact(contactId);
            public void UpdateContact(Contact contact) => updateContactDisplayName(contact);
            public void UpdateContactDisplayName(Contact contact) => updateContactDisplayName(contact);
            public ChatMessage byNumberFindContactById(string contactId) => findItemByContactID(contactId);
            public void chatItemDelete(string contactId) => deleteChatWithContact(contactId);
            public void ChatMessageUpdated(ChatMessage message) => messageUpdated(message);
            public void OnContactStatusChanged(object sender, ContactStatusEventArgs e) => onContactStatusChanged(sender, e);
        }

        /// <summary>The window's flags, read under the names of the several pieces (see the properties above).</summary>
        internal static class ApplicationState
        {
            internal class StateFlags
            {
                public bool AppCenterInitialized, MainFormInitialized, Deinitializing, UserLoggedIn, InternetUnavailable;
                public uint NetworkInfo;
                public bool LoginRequested, AccountSwitchRequested, ProfileReloadRequested, LoginConditionsAccepted;
                public bool IsLoggingOut, ConnectionLost, PostLoginDone, IsShown, isFormClosing, definitivelyClose;
                public bool RegistrationRunning, isLoginOkShowForm, isLoginOkShowConfigForm;
                public bool ShowTitleIcon = true, IsDragging, CloseRequested;
                public Point FormStartLocation, MouseStartLocation;
                public LoginCnditionsStates LoginConditionsState;

                public bool IsLoggedIn { get => UserLoggedIn; set => UserLoggedIn = value; }
                public bool isLoginOk => UserLoggedIn;
                public bool isInitialized { get => AppCenterInitialized; set => AppCenterInitialized = value; }
                public bool isInitializedForm => MainFormInitialized;
            }
        }

        /// <summary>The window's measured frame and the widths of its halves (MainViewAndSizeInitialization).</summary>
        internal class MainWindowSizes
        {
            public int FrameWidth;  // frame width
            public int SpareWidth;  // space besides the two halves
            public int FrameAndTitleHeight;  // frame height with the title bar
            public int LeftPanelWidth;  // left half width
            public int LeftPanelMinWidth;  // left half minimum width
            public bool SizesSet; // sizes set
            public int RightPanelWidth;  // right half width
            public int WindowMinHeight;  // window minimum height
            public int RightPanelMinWidth;  // right half minimum width
            public int LeftPanelMaxWidth;  // left half maximum width
        }

        /// <summary>Widths of the window's parts and its frame, and the main menu (the window's "globals").</summary>
        internal sealed class WindowMeasures
        {
            private readonly MainForm owner;
            public WindowMeasures(MainForm owner) { this.owner = owner; }
            public int NotificationsPanelWidth, ContactsPanelWidth = 302, MainPanelMinWidth = 250, MainPanelMinHeight = 443, FormBorderWidth, FormBorderHeight;
            public bool MainFormInitialized => owner.appState.MainFormInitialized;
            public MainMenuMenu MainMenu => owner.pnlMainMenu;
        }

        /// <summary>The pages the user moves between; refreshing one updates what it shows (the top user panel).</summary>
        internal sealed class NavigationPages
        {
            private readonly MainForm owner;
            public NavigationPages(MainForm owner) { this.owner = owner; }
            public NavigationPages Pages => this;
            public void RefreshPage(int page) { if (owner.appState.PostLoginDone) owner.UpdateTopMenu(); }
        }

        /// <summary>What the splash and login forms get from the main window at the start; the splash closes on CanClose.</summary>
        internal class StartupConfiguration : AppForms.SplashStatus
        {
            public Point LoginFormLocation;
            public bool FirstLogin, FirstMainForm, LoginCompleted, HwDetected, ElAdvertisementWnd, SAK, ReloadPage;
            public bool SipDesktopSecondLoad, SipDesktopThirdLoad, RedistributionAddNewPin, PasswordRecoveryActive;
            public bool IsActiveStpOtherMode, IsActiveStpDefMode, RestartDefaultTransport;
            public LoginCnditionsStates AutoLoginStatus;
        }
    }
}
