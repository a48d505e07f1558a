// Names under which the files use one interface of the program (see MAP.md "One class, one name").
global using UserControlCountry = SyraTia.Controls.CountryItemControl;
global using CountryClickedEventArgs = RennoZa.GarsaRo.Contacts.CountryClickedEventArgs;
// Chat (area E): the text layout reads an emoticon and a laid-out piece under these names.
global using Emoticon = SyraTia.Chat.EmoticonInfo;
global using TextSegment = SyraTia.Chat.ChatElement;
global using DragData = AppData.AppDragData;
global using PanelMenu = RennoZa.LanmeniaII.Contacts.ContactDisplayInListMenu;
global using CommonMsgAttachControl = PanelControls.PanelAttControls;
global using FELOPDAJGHFNHHHLFCCEIKABOKMPJEFMPNEN = PanelControls.PanelAttControls;
global using PanelAttachmentBase = PanelControls.PanelAttControls;
global using ChatWebDefinition = ChatHistory.ChatListEntry;
global using ChatWebDefType = ChatHistory.ChatListEntryKind;
global using MessageElement = SyraTia.Chat.ChatElement;
// Recents and voicemail (area F): list row, call-history row, voicemail row and voicemail details under these names.
global using ContactDetailsRow = RennoZa.GarsaRo.Controls.HistoryOneItem;
global using PhoneNumberHelper = NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA.ABDPLBKKKAJCPAPBLHNFACGBFLOHEAHNFCEF;
global using KKBNEALHCLDLHFILKFCBIICLGDDDALCHNNJO = VippieII.FormPhoneType;
global using ContactItemDragData = SyraTia.Contacts.ContactItemDragData;
global using ContactDragItem = SyraTia.Contacts.ContactItemDragData;
global using ContactItemIndexHolder = SyraTia.Contacts.ContactItemDragData;
global using RecentItem = SyraTia.Contacts.DatedContactEntry;
global using EmptyContactsPanel = AppPanels.PnlContactsEmptyList;
global using AppDragData = AppData.AppDragData;
// Main window (area I): the one class RennoZa.GarsaRo.MainForm under its other names; the 5th interface slot of its pieces
// (IMainInterface, IGlobalLocale, …) is the web API client interface it implements; the designer's control types.
global using OPHJPMHIMLFFJBPNFGDLKCEIKHGJNHNGMIEG = RennoZa.Controls.PanelReturnToCall;
global using ALJHGLMCHJKFKGGDJKADPMEPMHNMGEIPMMJC = UiControls.RoundedPanel;
global using BNPHCIPAPGFCOMNABNJAALCCHHLCOEGALBJC = AppPanels.PnlContactsEmptyList;
global using CNBBMDDFJDPGDEBIBCMCKPHIFNNDLIODLAFF = RennoZa.LanmeniaII.TopMainMenuUser;
global using JALEKMECHBMNFHGJIMGGBPIGMICPHFNOEDBL = Softphone.Controls.PanelNoInternet;
global using ODCKFHOMGGEHDLCLNAFOGGOLKNEANLAOOAOO = SyraTia.Controls.PanelConfirm;
// Login, settings, tutorial (area H): the login conditions, the tutorial overlay and its five step overlays, the phone object of BH.cs.
global using LoginConditions = LoginModels.LoginConditions;
global using PHBOMMINPKBAEIJJFKFMGHMJGIENLBCEJGNL = ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN.PanelTutorial01;
global using BMDGNBFPNBLPGIJHBPIIDHMMIKBBNLNBMFIO = ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN.PanelTutorial02;
global using EFNEBLBNMENJAJGIMDIEKHBPAHHNLODDPELN = ENOMGNLEAGBNANACFHMOPFPPPKDJEPPCKHMN.PanelTutorial03;
global using BNDACOFHKPNBDBKHGFCMDGIACNAMBKECGDCE = RennoZa.GarsaRo.Skins.SyraTia.Main.PanelTutorial04;
global using NLINLMHLCPFBABGKKDJCIJPCHNBBNDMIFCBH = RennoZa.GarsaRo.PanelTutorial05;
global using PhoneManager = SipEngine.ClassPhone;
// Calls (area G): the call pad's types, declared under RennoZa.GarsaRo.Callpad / RennoZa.LanmeniaII.Callpad and used under the other;
// the return-to-call bar item under its other name.
global using ICallContactView = RennoZa.LanmeniaII.Callpad.ICallContactView;
global using CCViewStyleEnum = RennoZa.GarsaRo.Callpad.CCViewStyleEnum;
global using ECallInfoViewType = RennoZa.GarsaRo.Callpad.ECallInfoViewType;
global using ReturnToCallItem = SipWindowsPhone.PanelReturnToCallOne;
