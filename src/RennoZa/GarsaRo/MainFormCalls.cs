using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyraTia;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Forms;
using RennoZa.LanmeniaII.PhoneCalls;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The members the main window's pieces call on the controls and engines of other areas under names those classes
    /// do not declare; each stands for the member of the class that does the same job.
    /// </summary>
    internal static class MainFormCalls
    {
        // the call and chat pop-ups (popUpFormsManager, popupsManager, chatNotifier, voicemailPopup)
        public static void AddCall(this CustomCallPopupManager popups, AppCallInfo call) => popups.showAppCallPopup(call);
        public static void CallStateChanged(this CustomCallPopupManager popups, AppCallInfo call) => popups.showAppCallPopup(call);
        public static void UpdateVoicemail(this CustomCallPopupManager popups, AppCallInfo call) => popups.showAppCallPopup(call);
        public static void ShowMessage(this CustomCallPopupManager popups, ChatMessage message) => popups.showChatPopup(message);
        public static void setCallsMain(this CustomCallPopupManager popups, List<string> callIds) => popups.updateCallList(callIds);
        public static void repositionRestart(this CustomCallPopupManager popups) => popups.RefreshPopupPosition();
        public static void updateVisibility(this CustomCallPopupManager popups) => popups.RefreshPopupPosition();
        public static void resetData(this CustomCallPopupManager popups) => popups.closeAllPopup();
        public static void SetGlobalAccess(this CustomCallPopupManager popups, IGarsaRoGlobalAccess access) => popups.GlobalAccess = access;
        public static void SetWebApi(this CustomCallPopupManager popups, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi) { }

        // the settings and personal data pages of "more": the window is their global access and web API client
        public static void SetVippieIIGlobalAccess(this RennoZa.GarsaRo.Controls.DevicesSettingsControl settings, IGarsaRoGlobalAccess access) => settings.SetWebApi(access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient);
        public static void SetVippieIIGlobalAccess(this Softphone.UserProfileControl personalData, IGarsaRoGlobalAccess access) => personalData.SetWebApi(access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient);

        // the user panel above the menu: its comment, and whether the comment and the avatar can be edited
        public static bool isEditableState(this LanmeniaII.TopMainMenuUser user) => user.EditAllowed;
        public static void setEditableState(this LanmeniaII.TopMainMenuUser user, bool editable) { user.EditAllowed = editable; user.AvatarEditAllowed = editable; }
        public static void setEditMode(this LanmeniaII.TopMainMenuUser user, bool editing) => user.AvatarEditAllowed = editing;
        public static void setTempAvatar(this LanmeniaII.TopMainMenuUser user, string path) => user.SetAvatarFile(path);
        public static void setAccountBalance(this LanmeniaII.TopMainMenuUser user, double balance) => user.setCurrency(balance);
        public static void RefreshAvatar(this LanmeniaII.TopMainMenuUser user) => user.Redraw();
        public static void setEditAllowed(this LanmeniaII.TopMainMenuUser user, bool editable) => user.EditAllowed = editable;
        public static void setAvatarEditAllowed(this LanmeniaII.TopMainMenuUser user, bool editable) => user.AvatarEditAllowed = editable;
        public static void setComment(this LanmeniaII.TopMainMenuUser user, string comment) => user.Comment = comment;

        // the keypad: opening it shows the balance and the rate of the number typed
        public static void prepareView(this DialpadBase dialpad) => dialpad.ShowBalance();
        public static void updateCallCost(this DialpadBase dialpad) => dialpad.UpdateRate();
        public static void SetGlobalAccess(this DialpadBase dialpad, IGarsaRoGlobalAccess access) => dialpad.GlobalAccess = access;
        public static void SetWebApi(this DialpadBase dialpad, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi) => dialpad.WebApi = webApi;

        // the "return to call" bar
        public static void setCalls(this RennoZa.Controls.PanelReturnToCall bar, Dictionary<string, AppCallInfo> calls) => bar.UpdateCalls(calls);
        public static void resetData(this RennoZa.Controls.PanelReturnToCall bar) => bar.Clear();

        // the global yes/no confirmation
        public static bool IsActive(this SyraTia.Controls.PanelConfirm confirm) => confirm.IsShowing;
        public static void AssingConfirmation(this SyraTia.Controls.PanelConfirm confirm, EventHandler ok, EventHandler cancel) => confirm.SetHandlers(ok, cancel);
        public static void AddText(this SyraTia.Controls.PanelConfirm confirm, string text) => confirm.SetMessage(text);
        public static void PosButtonInText(this SyraTia.Controls.PanelConfirm confirm) => confirm.ShowConfirm();

        // a detached chat window (ConversationWindow, DetachedChat)
        public static void setGlobalAccess(this FormChat chat, IGarsaRoGlobalAccess access) => chat.GlobalAccess = access;
        public static void setWindowCenterer(this FormChat chat, IWindowCenterer centerer) { }
        public static void startChat(this FormChat chat, Contact contact) => chat.SetContact(contact);
        public static void onContactStatusChanged(this FormChat chat, object sender, ContactStatusEventArgs e) => chat.OnContactStatusChanged(sender, e);
        public static void ChatMessageUpdated(this FormChat chat, ChatMessage message) => chat.UpdateMessageProgress(message, 100);

        // the conversation panel has no video preview of its own
        public static Control getPreviewOwner(this MessageViews.MessageViewDetails view) => null;
        public static IntPtr getPreviewHandle(this MessageViews.MessageViewDetails view) => IntPtr.Zero;

        // the add-contact panel
        public static void SetGlobalAccess(this Xlite.PnlAddContact panel, IGarsaRoGlobalAccess access) => panel.GlobalAccess = access;
        public static void SetVippieIIGlobalAccess(this Xlite.PnlAddContact panel, IGarsaRoGlobalAccess access) => panel.GlobalAccess = access;
        public static void SetContact(this Xlite.PnlAddContact panel, Contact contact) { if (contact != null) panel.DisplayContact(contact); }
        public static void Reset(this Xlite.PnlAddContact panel) => panel.HideAll();
        public static void resetData(this Xlite.PnlAddContact panel) => panel.HideAll();

        // the contact engines (the list and the picker)
        public static void SetGlobalAccess(this ContactsEngine engine, IGarsaRoGlobalAccess access) => engine.GlobalAccess = access;
        public static void SetVippieIIGlobalAccess(this ContactsEngine engine, IGarsaRoGlobalAccess access) { engine.GlobalAccess = access; engine.WebApi = access as RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient; }
        public static void SetMultiSelect(this ContactsEngine engine, bool multiSelect) => engine.Li.MultiSelect = multiSelect;
        public static List<Contact> getSelectedList(this ContactsEngine engine) => engine.TakeSelectedContacts();
        public static List<Contact> itemsFindByNumber(this ContactsEngine engine, string number) => engine.FindContactsByNumber(number);
        public static void itemAdd(this ContactsEngine engine, Contact contact) => engine.itemAddOrUpdate(contact);
        public static void itemDelete(this ContactsEngine engine, Contact contact) => engine.itemRemove(contact);
    }
}
