/*
 * Exposes the main form's actions to other views: checking whether chat file transfers are still
 * running, starting audio or video calls to a contact, opening the chat, contact and history
 * views, and adding a contact after a profile lookup over the web API. Both call paths pick a
 * target from the contact and then call appCe.addNewCallInitEntry and appCe.MakeCall with the same
 * address. Adding a contact takes two steps: vgaShowContactAdd queues a GetContactProfileRequest,
 * and its result handler resGetContactProfile builds a CTcontactAdd and passes it to
 * addContactWebApi. vgaShowSelectContactList and vgaHideSelectContactList share the overlay state
 * held in selectPlace, selectContactGrayer and selectContactView. vgaStartDetachedChat keeps the
 * windows it opens in detachedChats and reuses a window there whose ContactId matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Skins;
using Newtonsoft.Json;
using RennoZa.Common;
using RennoZa.Common.Chat;
using RennoZa.Common.Cloud;
using RennoZa.Common.Contacts;
using RennoZa.Common.Events;
using RennoZa.Common.History;
using RennoZa.Common.History.File_based;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.Common.Profile_info;
using RennoZa.Common.Sip;
using RennoZa.Common.Translation;
using RennoZa.DraneVex;
using RennoZa.DraneVex.Shared;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.History;
using RennoZa.App.Interfaces;
using RennoZa.LanmeniaII.Menus;
using RennoZa.LanmeniaII.MenuOther;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Tooltips;
using RennoZa.LanmeniaII.Properties;
using RennoZa.LanmeniaII.Contacts;
using RennoZa.LanmeniaII.CallState;
using RennoZa.LanmeniaII.Chat;
using System.Management;

using DevExpress.XtraBars;

using System.Timers;
using RennoZa.LanmeniaII.AppControlsExtr;

using System.Runtime.CompilerServices;

using DevExpress.XtraBars.Ribbon;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    using RennoZa.LanmeniaII;
    /// <summary>
    /// Main application form.
    /// </summary>
    partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IEventLogger, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, ILanmeniaIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        #region Properties
        public bool SuspendActive { [MethodImpl(MethodImplOptions.NoInlining)] get => suspendActive; [MethodImpl(MethodImplOptions.NoInlining)] set => suspendActive = value; }
        #endregion

        #region Interfaces realization

        #region IConversationAccess implementation
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool checkFileDownloading(string fileId)
        {
            // A file id listed in tempFilesDownloading has a download running in this session, so
            // true is returned without reading the database.
            if (tempFilesDownloading.Contains(fileId))
            {
                return true;

            }


            // if file not in our tempFilesDownloading, but status is downloading its error!

            try
            {
                // The chat message is looked up by the file id itself, so the id must also be the
                // message id. Any exception from the lookup or the update is swallowed, which
                // leaves the stored status as it was and the result false.
                ChatMessage msg = SQLite3Chat.getInstance().getMessageWithID(fileId);
                if (msg != null)
                {
                    if (msg.Status == "Downloading")
                    {
                        msg.Status = "Error";
                        SQLite3Chat.getInstance().updateChatItem(msg);
                    }
                }
            }
            catch
            {

            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool checkFileUploading(string fileId)
        {
            // This mirrors checkFileDownloading for uploads: true is returned only when the id is
            // listed in tempFilesUploading.
            if (tempFilesUploading.Contains(fileId))
            {
                return true;
            }


            // if file not in our tempFilesUploading, but status is Uploading its error!
            try
            {
                ChatMessage msg = SQLite3Chat.getInstance().getMessageWithID(fileId);
                if (msg != null)
                {
                    // Only a status of exactly Uploading is rewritten, so a message already marked
                    // Error or finished keeps its status.
                    if (msg.Status == "Uploading")
                    {
                        msg.Status = "Error";
                        SQLite3Chat.getInstance().updateChatItem(msg);
                    }
                }
            }
            catch
            {

            }


            return false;
        }
        #endregion IConversationAccess implementation

        #region IWindowVisibilityControl implementation
        //---------------- IWindowVisibilityControl realizations---------------------



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaFormActivate()
        {
            Activate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaFormRestore()
        {
            restoreForm();
        }
        #endregion IWindowVisibilityControl

        //-------------------------------------------------------------------------
        #endregion

        #region ILanmeniaIIGlobalAccess implementation
        //---------------- ILanmeniaIIGlobalAccess realizations---------------------




        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaShowInvite()
        {
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsInvite, 0));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaUpdatePopupsVisibility()
        {
            // The form's own popup visibility is updated first, then the popups manager updates
            // the popups it holds.
            updatePopupsVisibility();
            popupsManager.updateVisibility();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool vgaCheckContactExists( string username )
        {
            bool returnStatus = true;

            // A contact counts as existing when the contacts engine maps the SIP id to a non-empty
            // internal id; null and empty both mean missing.
            if (string.IsNullOrEmpty(contactsEngine.getIDbySipID(username)))
            {
                returnStatus = false;
            }

            return returnStatus;
        }

        /// <summary>
        /// Try to make an audio call to the given contact.
        /// </summary>
        /// <param name="tempContact">Contact definition</param>
        /// <returns>True if a call was attempted</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool vgaCallContactAudio(Contact tempContact, bool autoReject)
        {

            // The target is chosen in four steps, each of which returns true once a call is
            // placed: the CallChannel profile, then the CallChannel phone, then the primary or
            // first profile, then the primary or first phone.
            ContactItemProfile profile = null;

            // ChanellIndex is used as a position in Profiles only when UseProfile is set and the
            // index is in range. For example, with two profiles an index of 2 skips this branch
            // and goes on to the phone check.
            if (tempContact.CallChannel != null && tempContact.CallChannel.UseProfile && tempContact.Profiles.Count() > tempContact.CallChannel.ChanellIndex)
            {
                profile = tempContact.Profiles.itemAt(tempContact.CallChannel.ChanellIndex);

                // With UseInt set, the profile's Value is dialed with INT_PREFIX in front of it
                // instead of the profile's Login.
                if (tempContact.CallChannel.UseInt)
                {
                    appCe.addNewCallInitEntry(ConfigurationSettings.Default.INT_PREFIX + profile.Value, tempContact);
                    // The second argument is false for audio, where vgaCallContactVideo passes
                    // true. The third argument is 1 only for phone numbers dialed with INT_PREFIX;
                    // a profile Value dialed with the prefix still passes 0.
                    appCe.MakeCall(ConfigurationSettings.Default.INT_PREFIX + profile.Value, false, 0, autoReject, -1);
                }
                else
                {
                    appCe.addNewCallInitEntry(profile.Login, tempContact);
                    appCe.MakeCall(profile.Login, false, 0, autoReject, -1);
                }

                return true;
            }

            ContactItemPhone phone = null;

            // A CallChannel phone is always dialed with INT_PREFIX and 1, whatever its PhoneType.
            if (tempContact.CallChannel != null && tempContact.CallChannel.UsePhone && tempContact.Phones.Count() > tempContact.CallChannel.ChanellIndex)
            {
                phone = tempContact.Phones.itemAt(tempContact.CallChannel.ChanellIndex);

                appCe.addNewCallInitEntry(ConfigurationSettings.Default.INT_PREFIX + phone.Number, tempContact);
                appCe.MakeCall(ConfigurationSettings.Default.INT_PREFIX + phone.Number, false, 1, autoReject, -1);

                return true;
            }

            // This fallback runs when the CallChannel gave no usable entry: it takes the primary
            // profile, or the first profile when none is marked primary.
            profile = tempContact.Profiles.Primary;

            if (profile == null && tempContact.Profiles.Count() > 0)
            {
                profile = tempContact.Profiles.itemAt(0);
            }

            if (profile != null)
            {
                // The chosen profile is written back into CallChannel. The profile's Rank, not its
                // list position, is stored as ChanellIndex, and the channel branch above later
                // reads ChanellIndex as a position in Profiles.
                tempContact.CallChannel.UseProfile = true;
                tempContact.CallChannel.UseInt = false;
                tempContact.CallChannel.ChanellIndex = profile.Rank;

                appCe.addNewCallInitEntry(profile.Login, tempContact);
                appCe.MakeCall(profile.Login, false, 0, autoReject, -1);

                return true;
            }


            phone = tempContact.Phones.Primary;

            if (phone == null && tempContact.Phones.Count() > 0)
            {
                phone = tempContact.Phones.itemAt(0);
            }

            if (phone != null)
            {
                // A Sip phone is dialed as it is with 0. Any other phone type gets INT_PREFIX and
                // 1, and UseInt is set to match.
                tempContact.CallChannel.UseProfile = true;
                tempContact.CallChannel.UseInt = phone.PhoneType != EnumPhoneType.Sip;
                tempContact.CallChannel.ChanellIndex = phone.Rank;
                if (tempContact.CallChannel.UseInt)
                {
                    appCe.addNewCallInitEntry(ConfigurationSettings.Default.INT_PREFIX + phone.Number, tempContact);
                    appCe.MakeCall(ConfigurationSettings.Default.INT_PREFIX + phone.Number, false, 1, autoReject, -1);
                }
                else
                {
                    appCe.addNewCallInitEntry(phone.Number, tempContact);
                    appCe.MakeCall(phone.Number, false, 0, autoReject, -1);
                }



                return true;
            }


            // False means the contact had no usable channel entry, no profile and no phone, and no
            // call was made.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaCallContactVideo(Contact tempContact, bool autoReject)
        {
            // Video calls go only to a profile: the primary one, or else the first. Phones are
            // never tried, so a contact with only phones returns false.
            ContactItemProfile profile = tempContact.Profiles.Primary;
            if (profile == null && tempContact.Profiles.Count() > 0)
            {
                profile = tempContact.Profiles.itemAt(0);
            }

            if (profile != null)
            {
                tempContact.CallChannel.UseProfile = true;
                tempContact.CallChannel.UseInt = false;
                tempContact.CallChannel.ChanellIndex = profile.Rank;

                appCe.addNewCallInitEntry(profile.Login, tempContact);
                // Passing true as the second argument marks the call as video, unlike the audio
                // path.
                appCe.MakeCall(profile.Login, true, 0, autoReject, -1);

                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowRecent(RennoZa.Common.Contacts.Contact tempContact)
        {
            // The history editor opens on the history item for this contact; the result is false
            // when the history engine has none.
            HistoryDataItem tmp = historyEngine.findItemForContact(tempContact);
            if (tmp != null)
            {
                historyEngine.showItemEdit(tmp);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowSendMessage(RennoZa.Common.Contacts.Contact tempContact, string sAddress)
        {
            // On the first call only, the method calls itself once with a contact built here that
            // has one empty primary profile and a prefixed address. messageViewInitialized is set
            // before that call, so the inner call skips this block and runs the whole display
            // path, including itemAddOrUpdate and selectMenuPage, before the real request is
            // handled.
            if (!messageViewInitialized)
            {
                messageViewInitialized = true;
                RennoZa.Common.Contacts.Contact dataContact = new RennoZa.Common.Contacts.Contact("not", "visible");
                RennoZa.Common.Contacts.ContactItemProfile p = new RennoZa.Common.Contacts.ContactItemProfile();
                p.Primary = true;
                dataContact.Profiles.itemAdd(p);
                vgaShowSendMessage(dataContact, ConfigurationSettings.Default.INT_PREFIX + "1111111");
            }

            CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): called", null);
            // An empty address is only logged; the method still goes on and builds the message
            // from it.
            if (string.IsNullOrEmpty(sAddress))
            {
                CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): address = null or empty", null);
            }
            // The entry is an empty outgoing message with status Hidden. It is added to or updated
            // in the chat engine before any view is shown.
            ChatMessage item0 = new ChatMessage();
            item0.MessageText = "";
            item0.Incoming = false;
            // ContactExtractor parses sAddress, and its Ident and IsInt become the message's
            // Address and AddressInt.
            RennoZa.Common.Contacts.ContactExtractor ce = new RennoZa.Common.Contacts.ContactExtractor(sAddress);
            RennoZa.Common.Contacts.Contact cDest;
            // A contact that is passed in is used; otherwise appCe resolves one from the parsed
            // address.
            if (tempContact != null)
            {
                cDest = tempContact;
            }
            else
            {
                CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): appCe.getMessageInitiationContact(ce) calling", null);
                cDest = appCe.getMessageInitiationContact(ce);
            }
            // The local side is labeled with account 0's display name, or with its username when
            // the display name is empty.
            if (!string.IsNullOrEmpty(appCe.getDisplayName(0)))
            {
                item0.LocalContact = appCe.getDisplayName(0);
            }
            else
            {
                item0.LocalContact = appCe.getUsername(0);
            }
            item0.Contact = cDest;
            item0.Address = ce.Ident;
            item0.AddressInt = ce.IsInt;
            item0.DisplayName = cDest.DisplayName;
            item0.ContactID = cDest.Id;
            item0.Status = "Hidden";

            CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): myChatEngine.itemAddOrUpdate(tempMessage) calling", null);
            myChatEngine.itemAddOrUpdate(item0);
            // When vgaCheckDetachedChat is true for the contact, the chat opens or is raised in
            // its own window. Otherwise the main form's conversation editor shows the message, and
            // the form is restored and activated.
            if (vgaCheckDetachedChat(item0.Contact))
            {
                vgaStartDetachedChat(item0.Contact);
            }
            else
            {
                CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): myChatEngine.showEdit(true) calling", null);
                myChatEngine.showItemEdit(item0);
                vgaFormRestore();
                vgaFormActivate();
            }
            CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): selectMenuPage() calling", null);
            // Both branches switch the main menu to the chat page, and the method always returns
            // true.
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsChat, 0));
            CommonLogger.Debug("MessageViewDetails.ILanmeniaIIGlobalAccess, vgaShowSendMessage(Contact, string): finished", null);
            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowMainConversationView()
        {
            showMainConversationView();
            return true;

        }
        /// <summary>
        /// The contacts page is selected even when tempContact is null; only a non-null contact is
        /// selected and opened. The result is always true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowContact(RennoZa.Common.Contacts.Contact tempContact)
        {            
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 0));
            if (tempContact != null)
            {
                contactsEngine.selectItem(tempContact);
                contactsEngine.showItemView(tempContact);
            }
            return true;
        }
        /// <summary>
        /// This handles the result of the GetContactProfileRequest queued by vgaShowContactAdd. It
        /// turns the returned profile data into one CTcontactAdd with a single item and passes it
        /// to addContactWebApi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void resGetContactProfile(GetContactProfileRequest p)
        {
            CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, resGetContactProfile: called", null);

            CTpresonalData presData = null;

            // A result code other than 200, a missing profile data object or a missing check
            // contact each end the handler after a debug log, and nothing is added.
            if (p.ResCode != 200)
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, resGetContactProfile: error obtaining data, exiting", null);
                return;
            }


            if (p.getProfileData() == null)
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, resGetContactProfile: error obtaining data, no profileData, exiting", null);
                return;
            }

            if (p.getCheckContact() == null)
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, resGetContactProfile: error obtaining data, no checkContact, exiting", null);
                return;
            }

            presData = p.getProfileData();

            CTcontactAdd cditem = new CTcontactAdd();

            // fn and ln are used when either one is set. Otherwise un becomes the first name, or
            // the check contact's display name when un is empty, and the last name is empty. For
            // example, empty fn and ln with un "alex" give firstName "alex" and lastName "".
            if (string.IsNullOrEmpty(presData.fn) && string.IsNullOrEmpty(presData.ln))
            {

                if (!string.IsNullOrEmpty(presData.un))
                {
                    cditem.firstName = presData.un;
                }
                else
                {
                    cditem.firstName = p.getCheckContact().DisplayName;
                }

                cditem.lastName = "";
            }
            else
            {
                cditem.firstName = presData.fn;
                cditem.lastName = presData.ln;
            }

            cditem.items = new List<CTitemShort>();
            CTitemShort cditemp = new CTitemShort();
            // With a username, the item is type 0, labeled 1: followed by APPLICATION_NAME_SHORT,
            // holds un and has an empty country code.
            if (!string.IsNullOrEmpty(presData.un))
            {
                cditemp.countryCode = "";
                cditemp.label = "1:"+ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                cditemp.type = 0;
                cditemp.value = presData.un;
            }
            else
            {
                // Without a username, the item is type 1, labeled 1:Mobile, and holds the check
                // contact's display name exactly as stored.
                cditemp.type = 1;
                cditemp.label = "1:Mobile";

                FormCountries fc = FrmCountries;
                string ccode = "";
                string clabel = "";
                // Leading zeros are trimmed first and leading plus signs second, and this only
                // feeds the country lookup. For example "0044123" becomes "44123" and "+44123"
                // becomes "44123", while the stored value below stays untrimmed.
                string phoneNumber = p.getCheckContact().DisplayName.TrimStart('0');
                phoneNumber = phoneNumber.TrimStart('+');
                // getAcronimForNumber fills ccode and clabel by ref; only ccode is used.
                fc.getAcronimForNumber(phoneNumber, ref ccode, ref clabel);
                cditemp.countryCode = ccode;

                cditemp.value = p.getCheckContact().DisplayName;
            }

            cditem.items.Add(cditemp);
            // After the add request, the contacts page is selected with 1 as the second argument.
            addContactWebApi(cditem);
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 1));
            CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, resGetContactProfile: finished", null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowContactAdd(RennoZa.Common.Contacts.Contact tempContact)
        {
            // The phone-to-profile swap below is made on this new Contact object built from
            // tempContact.
            RennoZa.Common.Contacts.Contact contact = new RennoZa.Common.Contacts.Contact(tempContact);
            CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): called", null);

            // Unless the add-contact page is already showing, the edit views are hidden and the
            // selection is cleared in the history, chat and events engines.
            if (currentPage != EnumAppViewPage.eavpAddContact)
            {
                hideEditViews(false, false);

                historyEngine.selectItem(null);
                myChatEngine.selectItem(null);
                eventsEngine.selectItem(null);
            }

            if (contact == null)
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): tempContact==null, exiting", null);
            }

            string sipLogin = "";

            // contact don't have profiles

            if (contact.Profiles.Count() == 0)
            {
                // With no profiles, the first phone decides what happens; a contact with no phones
                // at all returns false.
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): tempContact.Profiles.Count == 0", null);
                // have Phones?

                if (contact.Phones.Count() == 0)
                {
                    CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): tempContact.Phones.Count == 0, exiting", null);
                    return false;
                }

                ContactItemPhone phone = contact.Phones.itemAt(0);
                // A phone that is not Sip goes straight to the add-contact view without a web
                // lookup, provided its number is not empty.
                if (phone.PhoneType != EnumPhoneType.Sip)
                {
                    CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): this is a phone defined contact", null);
                    // then we add phone
                    sipLogin = phone.Number;
                    if (string.IsNullOrEmpty(sipLogin))
                    {
                        CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): no siplogin found, exiting", null);
                        return false;
                    }

                    showAddContact(contact);

                    CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): showAddContact called, exiting", null);
                    return true;
                }

                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): this is a profile defined contact", null);
                // steal the phone number and replace the phone entry with a profile
                ContactItemProfile profile = new ContactItemProfile();
                // The new profile's ContactID is set to the contact's id. After the swap the
                // contact has exactly one profile, so the flow continues to the profile check
                // below.
                profile.ContactID = contact.Id;
                profile.Login = phone.Number;
                contact.Phones.itemRemove(phone);
                contact.Profiles.itemAdd(profile);
            }

            if (contact.Profiles.Count() == 0)
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): still no profile, exiting", null);
                return false;
            }

            // Only the first profile's Login is used as the SIP login for the lookup; a contact
            // whose first profile has an empty Login returns false.
            ContactItemProfile prof = contact.Profiles.itemAt(0);

            sipLogin = prof.Login;

            if (string.IsNullOrEmpty(sipLogin))
            {
                CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): no siplogin found, exiting", null);
                return false;
            }


            

            WebSynch ws = new WebSynch();
            // Account 0's username is passed twice, together with its data, the SIP login and the
            // working contact.
            GetContactProfileRequest mlReq = new GetContactProfileRequest(appCe.getUsername(0), appCe.getUsername(0), appCe.getData(0), sipLogin, contact);
            // resGetContactProfile is registered as the handler that receives the result. A true
            // return here only means the request was queued, not that a contact was added.
            mlReq.setResultHandlers(null, null, new System.Action<GetContactProfileRequest>(resGetContactProfile), this);
            ws.addRequest(mlReq);

            CommonLogger.Debug("MainForm.ILanmeniaGlobalAccess, vgaShowContactAdd(): finished", null);
            return true;
        }

        #endregion ILanmeniaToolBarsGlobalAccess implementation

        #region ILanmeniaIIGlobalAccess implementation renderVideo window videos
        //---------------- ILanmeniaIIGlobalAccess realizations videos windows---------------------

        [MethodImpl(MethodImplOptions.NoInlining)]

        public Control vgaGetPreviewOwner()
        {
            // The conversation editor's preview owner is preferred. The call view's owner is used
            // when there is no chat engine or the editor returns null.
            Control retValue = null;

            if (myChatEngine != null)
            {
                ConversationDetails cd = myChatEngine.Ed;

                retValue = cd.getPreviewOwner();
            }

            if (retValue != null)
            {
                return retValue;
            }

            retValue = callView.getPreviewOwner();

            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public IntPtr vgaGetPreview()
        {
            // This uses the same order as vgaGetPreviewOwner, with IntPtr.Zero from the editor
            // meaning it has no preview.
            IntPtr retValue = IntPtr.Zero;

            if (myChatEngine != null)
            {
                retValue = myChatEngine.Ed.getPreviewHandle();
            }

            if (retValue != IntPtr.Zero)
            {
                return retValue;
            }

            retValue = callView.getPreviewHandle();
            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool vgaIsVideoInCall()
        {
            return callView.isVideoInCall();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void vgaShowSelectContactList(ChatMessage msg, IGrayer igrayer)
        {
            // Calling again with the grayer that already shows the list does nothing, and a null
            // message also leaves all state unchanged.
            if (selectContactGrayer == igrayer)
            {
                return;
            }

            if (msg == null)
            {
                return;
            }

            // A list shown for another grayer is hidden first, so only one grayer holds the view
            // at a time.
            if (selectPlace != EnumSelectPlace.espNone)
            {
                vgaHideSelectContactList();
            }

            selectContactEngine.updateViews();
            // forwardedMessage keeps a new ChatMessage built from msg while the list is open.
            forwardedMessage = new ChatMessage(msg);


            selectPlace = EnumSelectPlace.espChat;
             
            // The grayer is switched on, the shared selectContactView is moved into its GrayOwner
            // and positioned, and the grayer is remembered so vgaHideSelectContactList can undo
            // this.
            igrayer.IsGrayedMode = true;
            selectContactView.Parent = igrayer.GrayOwner;
            igrayer.GrayedView = selectContactView;
            igrayer.GrayedPosition();
            selectContactGrayer = igrayer;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void vgaHideSelectContactList()
        {
            // Without a remembered grayer there is nothing to undo, so a second hide call is
            // harmless.
            if (selectContactGrayer == null)
            {
                return;
            }

            // The view is detached only when it was placed for chat. The grayer is then switched
            // off and forgotten, so the next show starts from espNone.
            if (selectPlace == EnumSelectPlace.espChat)
            {
                selectContactView.Parent = null;
            }

            selectPlace = EnumSelectPlace.espNone;


            selectContactGrayer.IsGrayedMode = false;
            selectContactGrayer.GrayedView = null;

            selectContactGrayer = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaStartDetachedChat(Contact cont)
        {
            ConversationWindow cw = null;
            bool scrExists = false;
            // A null contact is ignored. An open window in detachedChats with the same ContactId
            // is reused; otherwise a new ConversationWindow is wired to this form and subscribed
            // to presence changes.
            if (cont == null)
            {
                return;
            }
            foreach (ConversationWindow dcw in detachedChats)
            {
                if (dcw.ContactId == cont.Id)
                {
                    scrExists = true;
                    cw = dcw;
                    break;
                }
            }
            if (cw == null)
            {
                cw = new ConversationWindow();
                cw.setGlobalAccess(this);
                cw.setWindowCenterer(this);
                presenceEngine.ContactStatusChanged += cw.onContactStatusChanged;
            }

            // A new window is 300 by 350 and placed at the form's top edge, just right of the
            // navigation panel. For example, a form at Left 100 with a 200-wide panel puts it at x
            // 300.
            int width = 300;

            int x = this.Left + navigationPanel.Width;
            int y = this.Top;
            int heigh = 350;

            if (!scrExists)
            {
                // A new window is shown at opacity 0, then moved and sized before it is made
                // visible, so it never appears at its default position.
                cw.Opacity = 0.0;
                cw.Show();
                cw.Location = new Point(x, y);
                cw.Size = new Size(width, heigh);
                cw.Opacity = 100.0;
            }

            // A minimized window that is being reused is restored before it is activated.
            if (cw.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                cw.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            cw.Activate();
            // The main form's conversation editor is closed and its edit views are hidden while
            // the chat runs in the detached window.
            myChatEngine.showEdit(false, null);
             hideEditViews(false, false);
             if (!scrExists)
             {
                 // Only a new window gets the close handler, starts the chat and is added to
                 // detachedChats, so a reused window is never subscribed or added twice.
                 cw.CloseRequested += onDetachedChatClosed;
                 cw.startChat(cont);
                 detachedChats.Add(cw);
             }
        }
        #endregion ILanmeniaIIGlobalAccess renderVideo window videos
    }
}
