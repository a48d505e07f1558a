// Methods that one piece of the main window calls under one name and another piece declares under another
// (or under another spelling): each line joins a pair.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        // start-up (MainFormReinitialize) and shut-down
        private void MainViewAndSizeInitialization()
        {
            tabMainPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;   // the left menu chooses the section page
            InitializeMainViewAndSizes();
        }
        private void initializeSearch() => InitializeSearch();
        private void initializeSettings() => InitializeSettings();
        private void initializePersonalData() => InitializePersonalData();
        private void initializeHelp() => InitializeHelp();
        private void showLoginForm() => ShowLoginForm();
        private void showMainForm(bool show) => ShowHideMainView(show);
        private void createNotifyIcon() => CreateTrayIcon();
        private void destroyNotifyIcon() => DestroyTrayIcon();

        // sign-in and the web API
        private void WebApiGetProfile() => webApiGetProfile();
        private void sendWepApiBalancing() => WebApiBalancing();
        private void delayedReadContactsTmrFunc() => DelayedReadContacts();
        private void resAddContactWebApi(AddContactRequest result) => resAddContact(result);
        private void PublishUserComment() => AppCenterInstance.PublishUserComment(0);

        // navigation, right panel, calls
        private void hideAllOnPanelRight(bool keepVisible) => HideAllOnPanelRight(keepVisible);
        private void ShowHideReturnToCall() => showHideReturnToCall();
        private void PopUpCallNewUpdate(AppCallInfo call) => PopUpAddNewCall(call);
        private void VMStateEvent(AppCallInfo call) => VoicemailStateNotify(call);
        private void UpdateUnreadMessagesCount() => updateUnreadMessagesCount();
        private void contactDelete(Contact contact) => deleteContactWebApi(contact);
        private void showContentPanels(bool show, bool unused) { if (!show) hideAllOnPanelRight(false); }
        private void ReadAllContactsFromWebAPI() => ReadContactFromWebAPI("0");
    }
}
