// Members that the main window's pieces call and that no piece declares, written from their names and callers:
// the start-up helpers, the right panel and call panel switching, the watchdog, the web API rates request, the video
// connection view (IViewConnectVideo, which no piece implements) and the hidden ribbon items of the older layout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm : IViewConnectVideo
    {
        // controls of the older (ribbon) layout that start-up and sign-out still set; they are not shown
        private readonly DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
        private readonly BarButtonItem ribbonControlButtonHelpAbout = new BarButtonItem(), ribbonControlButtonKeypadMenu = new BarButtonItem(), ribbonControlButtonHelpOnline = new BarButtonItem();
        private readonly SimpleButton actionButton1 = new SimpleButton(), actionButton2 = new SimpleButton(), actionButton3 = new SimpleButton(), actionButton4 = new SimpleButton(), alternateActionButton = new SimpleButton();
        private readonly LabelControl ctPresenceBtnChangeSelf = new LabelControl(), ctPresenceTxtNotificationMessageAnonymous = new LabelControl(), ctPresenceTxtNotificationMessage = new LabelControl(), ctPersonalDataTxtChatName = new LabelControl();
        private Control ribbonMainForm => titleBarPanel;
        private Control ribbonStatusBar => formTopBorder;
        private Control refresher => pnlLeft;
        private object skinHelper;
        private sealed class SkinHelper { }

        // the add-contact panel and the contact picker (forwarding a message), created on first use
        private Xlite.PnlAddContact addContactControl;
        private Xlite.PnlAddContact pnlAddContact => addContactControl;
        private SelectContactsControl selectContactsControl;
        private SelectContactsControl selectContactView => selectContactsControl;

        /// <summary>Where the main window registers its engines: the contacts, recents and chat engines are handed on to
        /// AppCenter, which finds the contact of a call or message through them.</summary>
        private static class GlobalEngines
        {
            public static object groupsEngine, voicemailEngine;
            public static ContactsEngine contactsEngine { set { RennoZa.App.AppCenter.Instance.contactsEngine = value; } }
            public static RecentsEngine historyEngine { set { RennoZa.App.AppCenter.Instance.historyEngine = value; } }
            public static MessagesEngine chatEngine { set { RennoZa.App.AppCenter.Instance.chatEngine = value; } }
        }

        /// <summary>A contact change the server pushes (IViewContact): the phone numbers it concerns.</summary>
        private sealed class ContactChangeJson
        {
            public List<PhoneJson> Phones = new List<PhoneJson>();

            public sealed class PhoneJson { public string Number; }
        }

        private void InitializeDialpad()
        {
            dialpadMain.GlobalAccess = this;
            dialpadMain.WebApi = this;
        }

        // nothing to check for: the settings live in the user's data folder, which AppCenter creates
        private void CheckRegistryEntriesForFile() { }
        private void checkPrerequesitesDotNetVersion() { }
        private void checkMissingFiles() { }

        /// <summary>The add button adds what the filter box holds: a number, or a name to search the directory for.</summary>
        private Contact ContactFromFilter()
        {
            string text = txtFilterContacts.Text.Trim();
            if (text.Length == 0)
                return null;
            var contact = new Contact { DisplayName = text };
            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^\+?[0-9 ]{3,}$"))
                contact.Phones.itemAdd(new ContactItemPhone { Number = text.Replace(" ", ""), PhoneType = EnumPhoneType.Mobile });
            return contact;
        }

        /// <summary>Adds a phone number (from the add panel) to the contacts on the server; the list gets it back from there.</summary>
        private void showAddContact(Contact contact)
        {
            ContactItemPhone phone = contact.Phones.Count() > 0 ? contact.Phones.itemAt(0) : null;
            string number = phone != null ? phone.Number : contact.DisplayName;
            string countryCode = "", countryName = "";
            FrmCountries.getAcronimForNumber(number.TrimStart('+', '0'), ref countryCode, ref countryName);
            var item = new CTitemShort { type = 1, label = "1:Mobile", value = number, countryCode = countryCode };
            addContactWebApi(new CTcontactAdd { firstName = contact.DisplayName, lastName = "", items = new List<CTitemShort> { item } });
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 1));
        }

        private void OnContactsCountChanged(object sender, EventArgsCountChanged e) => lblNoContacts.Visible = e.Count == 0 && txtFilterContacts.Text.Length == 0;
        private void OnChatCountChanged() => updateUnreadMessagesCount();
        private void OnHistoryItemSelected(RennoZa.Common.History.HistoryDataItem item) => onHistoryItemSelected(item);
        private void OnVoicemailItemSelected(RennoZa.Common.History.HistoryDataItem item) => onVoicemailItemSelected(item);
        private void OnChatItemSelected(ChatMessage message) => chatEngineItemSelectedCallback(message);
        private void OnSelectContactsConfirmed(object sender, EventArgs e) => btnSelectOK_Click(sender, e);
        private void OnSelectContactsCancelled(object sender, EventArgs e) => btnSelectCancel_Click(sender, e);

        // ---- sign-in state
        private void EnableLoggedInMenu(bool enable)
        {
            logoutMenuItem.Enabled = enable;
            ribbonControlButtonKeypadMenu.Enabled = enable;
        }

        /// <summary>The main view after sign-in: the contacts page; the splash may close now.</summary>
        private void ShowMainPage()
        {
            appConfiguration.CanClose = true;
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 1));
        }

        private void UpdateTopMenu()
        {
            pnlTopMenuUser.Comment = appCe.AppConf.UserStatusLine;
            PrepareMyAvatar();
            getBalance();
        }

        private void HandleConnectionLost()
        {
            CheckInternetConnection(true);
            EnableLoggedInMenu(false);
        }

        /// <summary>Logs the SIP accounts out; the web API needs no sign-out (each request carries the credentials).</summary>
        private void LogoutAndDestroyPhoneAndWebAPI()
        {
            appState.IsLoggingOut = signedOutByUser = true;
            if (appState.UserLoggedIn)
                appCe.RemoveAllAccounts();
            appState.UserLoggedIn = appState.PostLoginDone = appState.IsLoggingOut = false;
            EnableLoggedInMenu(false);
        }

        private void FrmLogin_LoginOkAskConfigShowForm() => DoLogout();

        // ---- the watchdog: checks the connection and the balance while signed in
        private Timer watchdogTimer;

        private void StartWatchdogTimer()
        {
            if (watchdogTimer == null)
            {
                watchdogTimer = new Timer { Interval = 30000 };
                watchdogTimer.Tick += (s, e) => { CheckInternetConnection(false); getBalance(); };
            }
            watchdogTimer.Start();
        }

        private void StopWatchdogTimer() => watchdogTimer?.Stop();

        // ---- the window's activity, the right panel, help and tutorial
        private void updateFormActiveState(bool active) => isActive = active;

        private void restoreForm()
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
        }

        private void updatePopupsVisibility() => popUpFormsManager?.RefreshPopupPosition();
        private void ShowForeWindow() => updatePopupsVisibility();
        private void showMainConversationView() => selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsChat, 0));
        private void hideEditViews(bool keepVisible, bool unused) => hideAllOnPanelRight(keepVisible);
        private void vgHideContact(bool keepVisible) => hideAllOnPanelRight(keepVisible);
        private void onDetachedChatClosed(FormChat chat, bool reopenInMain) => CloseChatForm(chat, reopenInMain);
        private void openWebphoneTitleTopLink() => vgaShowInvite();
        private void openWebphoneTitleBottomLink() => vgaShowInvite();
        private IntPtr getForegroundWindow() => Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero;

        /// <summary>The main menu's help button starts the tutorial at step 1 (or 3 with a contact open); 0 closes it.</summary>
        private void showHelp(int step) => showTutor(step);
        private bool helpVisible => tutorialShown;

        /// <summary>The tutorial shows over the left panel (small tips) or with the right panel (the last tips).</summary>
        private void setTutorialSelected(bool showRight, bool tutorView) => ShowHideRightPanel(showRight, tutorView);
        private void MainView_ShowHideTutorial(int step) => showTutor(step);

        // ---- the call panel in the right half
        private void showHideCallPanelColor(bool callShown) => ShowHideRightPanel(callShown, false);
        /// <summary>After a call ended: the call panel closes (and the right half with it) once no call is left.</summary>
        private void RefreshCallControls(bool force)
        {
            if (mainCallView == null)
                return;
            mainCallView.RefreshView();
            if (mainCallView.HasCalls() || currentViewPage != EnumAppViewPage.eavpCall)
                return;
            mainCallView.Visible = false;
            mainCallView.Parent = null;
            hideCallPanel();
            currentViewPage = EnumAppViewPage.eavpNone;
        }
        private void ShowCallsView() => showCallPanel();
        private void ShowCallsPanel(bool expanded) => showCallPanel();
        private void returnToCall() => showCallPanel();
        private void SetCallViewWidth(int width) => isCallViewExpanded = width > 0;
        private void AdjustLayout(bool contentAtTopLeft, bool animate) => PerformLayout();
        private void updateFormButtons() => UpdateTitleBarLayout();

        // ---- chat bookkeeping
        private void NotifyUser(bool quiet)
        {
            if (!quiet && !isAppActive)
                blinkTimer.Start();
        }

        private void UpdatingViewApp__SetHistoryItemFromChat(ChatMessage message) => chatEngine.updateViews();
        private string getAttachmentType(string fileName) => sendFileWebApiMessageGetFileType(fileName);
        private void _updateWarningContactContent(CTcontact contact, bool serverIndicators) => updateOneContactFromWebApi(contact, serverIndicators);
        private void _updateContactLocal(Contact contact) => contactsEngine.itemAddOrUpdate(contact);
        private void _handleSetVoicemailSettings(WebApiDataSetVoicemail result) { }

        // ---- the user's own profile request (WebApiSendUserRequest)
        private void WebApiSendRequest(Action onResult, Action onError, string login, Control invoker) => webApiGetProfile();
        private void webApiResultHandler() => UpdateTopMenu();
        private void webApiErrorHandler() => CheckInternetConnection(false);

        // ---- call rates for a number, kept for vgaCallCostNumber / vgaMessageCostNumber
        public void getRatesNumber(string number, Action<WebApiDataRatesNumber> outerDelegate, Control invoker)
        {
            var request = new WebApiDataRatesNumber(appCe.getUsername(0), appCe.getUsername(0), appCe.getData(0), number);
            request.setResultHandlers(onRatesNumber, this, outerDelegate, invoker);
            new WebSynch().addRequest(request);
        }

        private void onRatesNumber(WebApiDataRatesNumber result)
        {
            if (result.ResCode == 200 && result.GetRates() != null)
                crNumbers[result.GetNumber()] = result.GetRates();
        }

        // ---- IViewConnectVideo: video goes into the call panel; this window has no camera preview of its own
        Control IViewConnectVideo.TheVideoForm => this;
        EnumVidInterfaceType IViewConnectVideo.InterfaceType => EnumVidInterfaceType.vitCall;
        void IViewConnectVideo.ConnectVideo(ConnectVideoData cvd) => mainCallView?.RefreshView();
        void IViewConnectVideo.DisconnectVideo(DisconnectVideoData dcvd) => mainCallView?.RefreshView();
        void IViewConnectVideo.LocalCameraPreviewConfigChanged(IntPtr prevHandle) { }
        void IViewConnectVideo.LocalCameraPreviewInActiveCallChanged(IntPtr prevHandle) { }
    }
}
