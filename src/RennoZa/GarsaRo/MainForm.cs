/*
 * Main application window, which runs login, setup and teardown of a session and follows network
 * state. The constructor starts splash and login threads, builds controls and texts, hooks web
 * API, power and network listeners, and then calls MainFormReinitialize. That method initializes
 * the AppCenter singleton, connects listeners and builds each view before it opens the contacts
 * page. MainFormDeinitialize takes these steps apart, clears views, engines and chat windows,
 * resets AppCenter and starts a new login thread. The appState flags record how far these stages
 * have got, and several public methods move onto the UI thread by calling themselves again through
 * Invoke.
 */
namespace RennoZa.GarsaRo {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Web;
    using System.Net.NetworkInformation;

    using Microsoft.Win32;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.Utils;

    using RennoZa.App.Interfaces;
    using RennoZa.GarsaRo.Menus;
    using RennoZa.Common;
    using RennoZa.Common.Interfaces;
    using RennoZa.GarsaRo.Common;
    using RennoZa.App;
    using RennoZa.GarsaRo.InterfaceForms;
    using RennoZa.Common.Utilities;
    using Newtonsoft.Json.Linq;
    using RennoZa.App.DataTypes;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.Common.Logger;
    using RennoZa.Forms;

    internal partial class MainForm :  
        DevExpress.XtraBars.Ribbon.RibbonForm, 
        IViewConnectVideo, 
        IViewChatMessage, 
        IPlaceholder, 
        IViewCallState, 
        RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient, 
        IViewCloseAppNotify, 
        IViewAppStatus, 
        IWindowCenterer, 
        IGlobalAccess, 
        IViewContact, 
        IViewPresence, 
        IVippieIIGlobalAccess, 
        IViewOtherNotifications, 
        IViewHistory, 
        IViewAccountBalance
    {
        /// <summary>
        /// Can be called from any thread: off the UI thread it calls itself again through the
        /// synchronous Invoke, so the caller waits until the modal XtraMessageBox, owned by this
        /// form, is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSkinnedMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            if (this.InvokeRequired) {
                CommonLogger.Debug("MainForm, ShowSkinnedMessageBox(string, string, MessageBoxButtons, MessageBoxIcon): self invoking");
                this.Invoke(new Action<string, string, MessageBoxButtons, MessageBoxIcon>(this.ShowSkinnedMessageBox), new object[] { text, caption, buttons, icon });
                return;
            }
            CommonLogger.Debug("MainForm, ShowSkinnedMessageBox(string, string, MessageBoxButtons, MessageBoxIcon): showing with text: " + text + ", caption: " + caption);
            XtraMessageBox.Show(this, text, caption, buttons, icon);
        }

        private List<string> idList = new List<string>();
        private List<string> secondaryIdList = new List<string>();
        /// <summary>
        /// Maps string keys to call info; MainFormDeinitialize clears it.
        /// </summary>
        private Dictionary<string, AppCallInfo> ciTable = new Dictionary<string, AppCallInfo>();
        private Dictionary<string, AppCallInfo> ciTableSecondary = new Dictionary<string, AppCallInfo>();
        /// <summary>
        /// Starts at -1 before any index has been stored.
        /// </summary>
        private int lastSelectedIndex = -1;
        private Dictionary<string, ContactEntry> contactEntries = new Dictionary<string, ContactEntry>();
        /// <summary>
        /// Open chat windows; MainFormDeinitialize closes each of them through a copy of this list.
        /// </summary>
        private List<FormChat> chatForms = new List<FormChat>();
        /// <summary>
        /// Shared stage flags such as AppCenterInitialized, MainFormInitialized, Deinitializing,
        /// UserLoggedIn and InternetUnavailable, set by the setup, teardown and network code.
        /// </summary>
        private ApplicationState.StateFlags appState = new ApplicationState.StateFlags();
        /// <summary>
        /// Starts on contacts, the same page that MainFormReinitialize opens.
        /// </summary>
        private MainMenuSelectionEnum currentMenuSelection = MainMenuSelectionEnum.mmsContacts;
        private DateTime lastActivityTime = DateTime.Now;
        private int itemsLimit = 8;
        private bool firstStart = true;
        private Dictionary<string, CRnumber> crNumbers = new Dictionary<string, CRnumber>();


        /// <summary>
        /// The order matters: the exception handler is attached first, the splash and login threads
        /// then run alongside the rest of construction, and MainFormReinitialize comes before
        /// WebApiHello and the worker thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm() {
            CommonLogger.Debug("MainForm, VippieMainForm(): Starting");
            // Attached before anything else so that exceptions on the UI thread during the
            // remaining setup reach HandleUnhandledException.
            Application.ThreadException += this.HandleUnhandledException;

            Thread threadSplash = new Thread(ShowSplashScreen);
            CommonLogger.Debug("MainForm, VippieMainForm(): ShowSplashScreen Thread created");
            threadSplash.Start();
            CommonLogger.Debug("MainForm, VippieMainForm(): ShowSplashScreen Thread started");

            // skinHelper and lookAndFeel are assigned before the login thread starts, so they are
            // already set when that thread begins.
            this.skinHelper = new SkinHelper();
            lookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;

            // showLoginForm runs on its own thread while InitializeComponent builds the controls
            // on this one.
            Thread threadLogin = new Thread(this.showLoginForm);
            CommonLogger.Debug("MainForm, VippieMainForm(): ShowLoginForm Thread created");
            threadLogin.Start();

            CommonLogger.Debug("MainForm, VippieMainForm(): InitializeComponent starting");
            this.InitializeComponent();
            this.IniText();

            CommonLogger.Debug("MainForm, VippieMainForm(): WebApiInitialize starting");
            this.WebApiInitialize();

            CommonLogger.Debug("MainForm, VippieMainForm(): InitializePowerListener starting");
            this.InitializePowerListener();

            this.InitializeInternetStateListener();

            CommonLogger.Debug("MainForm, VippieMainForm(): createNotifyIcon starting");
            this.createNotifyIcon();

            // Random with the default time-based seed; Next(Int32.MaxValue) gives a value from 0
            // to 2147483646, which is logged as this instance's id.
            System.Random r = new Random();
            this.instanceID = r.Next(Int32.MaxValue);
            CommonLogger.Info("MainForm, VippieMainForm(): instanceID: " + this.instanceID.ToString());

            CommonLogger.Debug("MainForm, VippieMainForm(): ManagerProgress.prepareForm starting");
            ManagerProgress.prepareForm(this);

            CommonLogger.Debug("MainForm, VippieMainForm(): MainFormReinitialize starting");
            // During construction the form has no handle yet, so InvokeRequired is false and this
            // runs directly on the constructing thread.
            this.MainFormReinitialize();
            this.WebApiHello();
            this.StartWorkerThread();
            
            CommonLogger.Debug("MainForm, VippieMainForm(): Finished");
        }


        /// <summary>
        /// Fills control texts from resources and configuration; it must run after
        /// InitializeComponent, since it writes to controls that call creates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IniText() {
            // These are static fields, so every later use of DateTranslator in the process gets
            // these localized words.
            RennoZa.Common.DataTypes.DateTranslator.TODAY_STRING = RennoZa.GarsaRo.Properties.Resources.GetTodayText();
            RennoZa.Common.DataTypes.DateTranslator.YESTERDAY_STRING = RennoZa.GarsaRo.Properties.Resources.GetYesterdayText();


            // Each of the three ribbon texts has the literal token "$APPLICATION_NAME_SHORT"
            // replaced by the configured short name; the window title takes the long name
            // unchanged.
            this.ribbonControlButtonHelpAbout.Text = RennoZa.GarsaRo.Properties.Resources.GetHelpAboutText().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            this.ribbonControlButtonKeypadMenu.Text = RennoZa.GarsaRo.Properties.Resources.GetKeypadMenuText().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            this.ribbonControlButtonHelpOnline.Text = RennoZa.GarsaRo.Properties.Resources.GetHelpOnlineText().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            this.Text = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_LONG;
            this.Icon = Gfx.GetAppIcon();

            this.lblCaption.Text = "              " + RennoZa.GarsaRo.Properties.Resources.GetCaptionText();

            // The four numbered action buttons share one tooltip text, and the alternate button
            // gets its own.
            this.actionButton1.ToolTip = RennoZa.GarsaRo.Properties.Resources.GetActionButtonToolTip();
            this.alternateActionButton.ToolTip = RennoZa.GarsaRo.Properties.Resources.GetAlternateButtonToolTip();
            this.actionButton2.ToolTip = RennoZa.GarsaRo.Properties.Resources.GetActionButtonToolTip();
            this.actionButton3.ToolTip = RennoZa.GarsaRo.Properties.Resources.GetActionButtonToolTip();
            this.actionButton4.ToolTip = RennoZa.GarsaRo.Properties.Resources.GetActionButtonToolTip();
        }


        /// <summary>
        /// Runs the three checks in a fixed order: registry entries, .NET version, then missing
        /// files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void checkPrerequesites() {
            CommonLogger.Debug("MainForm, checkPrerequesites(): starting");
            this.CheckRegistryEntriesForFile();
            this.checkPrerequesitesDotNetVersion();
            this.checkMissingFiles();
            CommonLogger.Debug("MainForm, checkPrerequesites(): finished");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MainFormReinitialize() {
            // From a non-UI thread the whole setup runs again on the UI thread through a blocking
            // Invoke, because it touches controls and reads the window handle.
            if (this.InvokeRequired) {
                CommonLogger.Debug("MainForm, MainFormReinitialize(): self invoking");
                this.Invoke(new MethodInvoker(this.MainFormReinitialize));
                return;
            }
            CommonLogger.Debug("MainForm, MainFormReinitialize(): starting");
            // Hides the ribbon tab headers, collapses the return-to-call panel to zero height and
            // hides the update panel, so a new session starts without them.
            this.ribbonControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.pnlReturnToCall.Height = 0;
            this.pnlUpdateAppAvailable.HidePanel();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): AppCenter.Initialize() starting");
            // Initialize must come before Instance is read; reading this.Handle then creates the
            // window handle if it does not exist yet, and passes it to AppCenter.
            RennoZa.App.AppCenter.Initialize();
            this.appCe = RennoZa.App.AppCenter.Instance;
            this.appCe.SetMainWindowPtr(this.Handle);
            // Set before listeners and views are built, while MainFormInitialized waits until the
            // contacts page is open; if any step throws, only the first flag is true.
            this.appState.AppCenterInitialized = true;

            CommonLogger.Debug("MainForm, MainFormReinitialize(): ConnectListenersToAppCenter() starting");
            // Runs only after appCe has been assigned.
            this.ConnectListenersToAppCenter();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): MainViewAndSizeInitialization() starting");
            this.MainViewAndSizeInitialization();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializeDialpad() starting");
            this.InitializeDialpad();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): initializeMainCallView() starting");
            this.initializeMainCallView();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializeContacts() starting");
            this.InitializeContacts();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializeSelectContacts() starting");
            this.InitializeSelectContacts();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializeHistory() starting");
            this.InitializeHistory();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializeChat() starting");
            this.InitializeChat();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): initializeSearch() starting");
            this.initializeSearch();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): initializeSettings() starting");
            this.initializeSettings();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): initializePersonalData() starting");
            this.initializePersonalData();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): initializeHelp() starting");
            this.initializeHelp();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): InitializePresenceModule() starting");
            this.InitializePresenceModule();

            CommonLogger.Debug("MainForm, MainFormReinitialize(): selectMenuPage(object, MainMenuEventArgs) starting");
            // Opens the contacts page with argument 1; teardown selects the same page with 0.
            this.selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 1));
            this.appState.MainFormInitialized = true;

            CommonLogger.Debug("MainForm, MainFormReinitialize(): finished");
        }


        /// <summary>
        /// Touches controls without marshaling, so callers must be on the UI thread. Deinitializing
        /// stays true for the whole teardown and is cleared just before a new login thread starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MainFormDeinitialize() {
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): starting");
            this.appState.Deinitializing = true;

            // Goes offline only when a user is logged in, before the phone and web API are torn
            // down.
            if (this.appState.UserLoggedIn) {
                CommonLogger.Debug("MainForm, MainFormDeinitialize(): appCe.setUserOffline() starting");
                this.appCe.setUserOffline(0);
            }

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): LogoutAndDestroyPhone() starting");
            this.LogoutAndDestroyPhoneAndWebAPI();
            this.ribbonControlButtonKeypadMenu.Enabled = false;

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): showTutor(-1) starting");
            this.showTutor(-1);

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): StopWatchdogTimer() starting");
            this.StopWatchdogTimer();

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): selectMenuPage(...) starting");
            this.selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 0));
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): hideAllOnPanelRight() starting");
            this.hideAllOnPanelRight(false);

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): pnlActiveCall.ClearAllViews() starting");
            this.pnlActiveCall.ClearAllViews();

            // Closing goes over a copy of chatForms, so if CloseChatForm removes entries from that
            // list, the loop does not hit the InvalidOperationException a List raises when it
            // changes during foreach.
            List<FormChat> aList = new List<FormChat>();
            foreach (FormChat aChat in this.chatForms) {
                aList.Add(aChat);
            }
            foreach (FormChat aChat in aList) {
                CommonLogger.Debug("MainForm, MainFormDeinitialize(): CloseChatForm(FormChat, bool) starting");
                this.CloseChatForm(aChat, false);
            }
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): showMainForm(bool) starting");
            this.showMainForm(false);

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): myContactsEngine.RemoveAll() starting");
            this.myContactsEngine.RemoveAll();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): myContactsSelectEngine.RemoveAll() starting");
            this.myContactsSelectEngine.RemoveAll();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): myChatEngine.RemoveAll() starting");
            this.myChatEngine.RemoveAll();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): myHistoryEngine.RemoveAll() starting");
            this.myHistoryEngine.RemoveAll();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): myVoicemailEngine.RemoveAll() starting");
            this.myVoicemailEngine.RemoveAll();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): pnlAddContact.resetData() starting");
            // pnlAddContact and popUpFormsManager are checked for null before reset, while
            // pnlReturnToCall is reset without a check.
            if (this.pnlAddContact != null) {
                this.pnlAddContact.resetData();
            }
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): pnlReturnToCall.resetData() starting");
            this.pnlReturnToCall.resetData();
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): popUpFormsManager.resetData() starting");
            if (this.popUpFormsManager != null) {
                this.popUpFormsManager.resetData();
            }

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): clearing ciTable and forms txts");
            // Only ciTable is cleared here; the presence and chat-name texts are blanked so the
            // next user does not see the previous user's values.
            this.ciTable.Clear();
            this.ctPresenceBtnChangeSelf.Text = "";
            this.ctPresenceTxtNotificationMessageAnonymous.Text = "";
            this.ctPresenceTxtNotificationMessage.Text = "";
            this.ctPersonalDataTxtChatName.Text = "";

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): appCe.Reinitialize() starting");
            // AppCenter is reset only after all views and engines are emptied, and the login
            // thread is started after it.
            this.appCe.Reinitialize();

            CommonLogger.Debug("MainForm, MainFormDeinitialize(): ShowLoginForm thread starting");
            this.appState.Deinitializing = false;
            {
                Thread threadLogin = new Thread(this.showLoginForm);
                threadLogin.Start();
            }
            CommonLogger.Debug("MainForm, MainFormDeinitialize(): finished");
        }

        /// <summary>
        /// NetworkAddressChanged is raised off the UI thread; the handler only starts an internet
        /// check and passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeInternetStateListener() {
            NetworkChange.NetworkAddressChanged += onNetworkAddressChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onNetworkAddressChanged(object sender, EventArgs e) {
            this.CheckInternetConnection(false);
        }

        /// <summary>
        /// Power state changes from the operating system are sent to PowerModeChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializePowerListener() {
            Microsoft.Win32.SystemEvents.PowerModeChanged += this.PowerModeChanged;
        }

        /// <summary>
        /// Shows or hides the update panel only when InternetUnavailable differs from the last
        /// value seen. For example, last false and now true shows the panel, and a second call with
        /// true does nothing. It marshals itself to the UI thread first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInternetState() {
            if (this.InvokeRequired) {
                CommonLogger.Debug("MainForm, UpdateInternetState: self invoking");
                this.Invoke(new MethodInvoker(this.UpdateInternetState));
                return;
            }
            CommonLogger.Debug("MainForm, UpdateInternetState: starting");

            // Locking on the form makes the compare-and-store section wait for any other code that
            // holds a lock on this form.
            lock (this)
            {
                CommonLogger.Debug("MainForm, UpdateInternetState: entered lock section");

                if (this.lastInternetUnavailable != this.appState.InternetUnavailable) {
                    if (this.appState.InternetUnavailable) {
                        this.pnlUpdateAppAvailable.ShowPanel();
                    }
                    else {
                        this.pnlUpdateAppAvailable.HidePanel();
                    }
                }

                // Both values are stored on every call, even when nothing changed, so the next
                // call compares against the latest state.
                this.lastInternetUnavailable = this.appState.InternetUnavailable;
                this.lastNetworkInfo = this.appState.NetworkInfo;
            }
            CommonLogger.Debug("MainForm, UpdateInternetState: finishing");
        }
    }
}
