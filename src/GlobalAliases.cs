// Names under which the files use one interface of the program.
global using IVippieIIGlobalAccess = RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess;
global using ILanmeniaIIGlobalAccess = RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess;
global using UserControlCountry = SyraTia.Controls.CountryItemControl;
global using FormCountries = RennoZa.GarsaRo.Contacts.FormCountries;
global using CountryClickedEventArgs = RennoZa.GarsaRo.Contacts.CountryClickedEventArgs;
// Chat: the text layout's emoticon; the attachment panels, their base, the input bar, the conversation panel and
// the chat window under the names their callers use; the web API client as the chat panels' download and upload service.
global using Emoticon = SyraTia.Chat.EmoticonInfo;
global using CommonMsgAttachControl = PanelControls.PanelAttControls;
global using PanelAttachmentBase = PanelControls.PanelAttControls;
global using PanelAttPhoto = RennoZa.DraneVex.Message.EditAttPhotoControlsII;
global using PanelAttVideo = RennoZa.DraneVex.Message.PanelAttVideo;
global using PanelAttVoice = RennoZa.DraneVex.Message.PanelAttVoice;
global using PanelBottomMenu = RennoZa.LanmeniaII.Controls.MessageDetailsMenu;
global using PanelPhoneOSLP = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using ChatHandler = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using ChatWebDefinition = ChatHistory.ChatListEntry;
global using ChatWebDefType = ChatHistory.ChatListEntryKind;
global using MessageElement = SyraTia.Chat.ChatElement;
global using ChatMessagesPanel = RennoZa.LanmeniaII.IftBaseClasses.PanelMessageOperator;
global using MessageOperatorPanel = RennoZa.LanmeniaII.IftBaseClasses.PanelMessageOperator;
global using FormChat = RennoZa.GarsaRo.Forms.FormChat;
global using DragData = AppData.AppDragData;
global using PanelMenu = RennoZa.LanmeniaII.Contacts.ContactDisplayInListMenu;
global using ContactDisplayInList = RennoZa.GarsaRo.AddressBook.DisplayControls.ContactDisplayInList;
global using ContactsEngine = RennoZa.LanmeniaII.Core.ContactsEngine;
// Recents and voicemail: list row, call-history row, voicemail row and voicemail details under these names.
global using HistoryItemView = RennoZa.GarsaRo.View.Common.HistoryItemDisplayInList;
global using ContactDetailsRow = RennoZa.GarsaRo.Controls.HistoryOneItem;
global using VoicemailItem = RennoZa.GarsaRo.Controls.VoicemailOneItem;
global using CommonCallHistory = SyraTia.VoicemailViewDetails;
global using PhoneNumberHelper = SyraTia.PhoneNumberHelper;
global using ContactEditPhone = SyraTia.Contacts.ContactItemEditPhone;
global using ContactPhoneEditor = SyraTia.Contacts.ContactItemEditPhone;
global using PhoneContactItemEdit = SyraTia.Contacts.ContactItemEditPhone;
global using CustomContactItemEdit = RennoZa.ContactEdit.ContactItemEditCustom;
global using ContactDetailsPhone = SyraTia.Contacts.ContactItemViewPhone;
global using ContactProfilePanel = RennoZa.LanmeniaII.Controls.PanelContactItemProfile;
global using ContactItemEdit = SyraTia.Contacts.ContactItemEdit;
global using ContactItemDragData = SyraTia.Contacts.ContactItemDragData;
global using ContactDragItem = SyraTia.Contacts.ContactItemDragData;
global using ContactItemIndexHolder = SyraTia.Contacts.ContactItemDragData;
global using ContactItemDropHandler = RennoZa.Common.ContactEditing.ItemMovedHandler;
global using ItemControlMoveEventHandler = RennoZa.Common.ContactEditing.ItemMovedHandler;
global using RecentItem = SyraTia.Contacts.DatedContactEntry;
global using PnlSearchContactItem = RennoZa.GarsaRo.Forms.PnlSearchItem;
global using PanelSearchResults = RennoZa.UI.Search.PnlSearchContactResult;
global using EmptyContactsPanel = AppPanels.PnlContactsEmptyList;
global using PnlSearchContact = RennoZa.GarsaRo.Panels.PanelNewSearchContact;
global using AppDragData = AppData.AppDragData;
// Main window: the one class RennoZa.GarsaRo.MainForm under its other names; the 5th interface slot of its pieces
// (IMainInterface, IGlobalLocale, …) is the web API client interface it implements; the designer's control types.
global using FormMain = RennoZa.GarsaRo.MainForm;
global using IMainInterface = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IGlobalLocale = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IEventLogger = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IMainFormView = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IMainFormAccess = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IViewFileSharing = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IViewUserProfile = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
global using IViewContactAdd = RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient;
// Login, settings, tutorial: the login conditions, the tutorial overlay and its five step overlays, the phone object of PhoneSettingsControl.cs.
global using LoginConditions = LoginModels.LoginConditions;
global using PhoneManager = SipEngine.ClassPhone;
// Calls: the call pad's types, declared under RennoZa.GarsaRo.Callpad / RennoZa.LanmeniaII.Callpad and used under the other;
// the return-to-call bar item under its other name.
global using ICallContactView = RennoZa.LanmeniaII.Callpad.ICallContactView;
global using CCViewStyleEnum = RennoZa.GarsaRo.Callpad.CCViewStyleEnum;
global using ECallInfoViewType = RennoZa.GarsaRo.Callpad.ECallInfoViewType;
global using ReturnToCallItem = SipWindowsPhone.PanelReturnToCallOne;
global using ClassCallpadDragData = AppData.AppDragData;
// the detached call window, the call tile, the "new call" slot, the volume pop-up, the in-call controls under their other names
global using FormDetachedCall = RennoZa.LanmeniaII.CallWindow.FormOneCall;
global using CallContactView = RennoZa.LanmeniaII.Callpad.CallContactViewUniversal;
global using ContactAlternativeView = RennoZa.LanmeniaII.Callpad.CallContactViewUniversal;
global using NewCallView = RennoZa.GarsaRo.Callpad.View.ClassStationCallContactViewEmpty;
global using PanelVolume = RennoZa.GarsaRo.PanelVolume;
global using VolumePanel = RennoZa.GarsaRo.PanelVolume;
global using VolumeChangedEventArgs = RennoZa.GarsaRo.VolumeChangedEventArgs;
global using VolumeEventArgs = RennoZa.GarsaRo.VolumeChangedEventArgs;
global using PanelCallControls = UI.PanelCallControls;
global using CallControlsPanel = UI.PanelCallControls;
global using AskVideoPanel = RennoZa.LanmeniaII.Callpad.PanelAskVideo;
global using AddContactControl = Xlite.PnlAddContact;
global using ConversationWindow = RennoZa.GarsaRo.Forms.FormChat;
global using DetachedChat = RennoZa.GarsaRo.Forms.FormChat;
global using ConversationDetails = MessageViews.MessageViewDetails;
global using LongProcessInfoManager = RennoZa.Forms.ManagerProgress;
global using ContactEntry = RennoZa.Common.Contacts.Contact;
