/*
 * Processes chat messages arriving on the main form: it resolves the sender's contact, unwraps up
 * to two tilde-prefixed function markers in the text, and acknowledges incoming identified
 * messages. It also marks stored outgoing messages as confirmed, then saves the message and
 * refreshes views, menu badges and notifications. Typing-state changes and selections are relayed
 * to the chat engine, the active-call panel and open chat windows, and detached chat windows are
 * closed here. The Web API part copies configuration into the static WebApiDataBase fields that
 * later requests read, then sends hello and balancing requests. The hello handler retries on any
 * non-200 code and records whether a client update is optional or mandatory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using RennoZa.Common.Chat;
using RennoZa.Common.Logger;
using RennoZa.Common.Contacts;
using RennoZa.Common.Interfaces;
using RennoZa.Common.UI;

using RennoZa.App.Interfaces;

using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Menus;
using RennoZa.GarsaRo.Chat;
using RennoZa.DraneVex.WebApiClient;

using SyraTia.Chat;
using SyraTia.WebApi;

namespace RennoZa.GarsaRo
{
    using SyraTia;
    partial class MainForm
    {




        /// <summary>
        /// Works on a new ChatMessage built from b. It ends with the message stored and the UI
        /// notified, or it returns early when no contact can be resolved.
        /// </summary>
        private void onNewMessageAction(ChatMessage b)
        {

            CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): called");

            ChatMessage c = new ChatMessage(b);

            // Decides whether the message is stored and the views refreshed. It stays false for an
            // incoming confirmation whose original message is not found, and for function types
            // that none of the branches below handle.
            bool d = false;

            if (c.Contact == null)
            {
                CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): searching for contact in chatEngine");

                // First tries the chat engine, passing false and an empty name. Integer and SIP
                // addresses use separate lookups.
                if (chatEngine != null)
                {
                    if (c.AddressInt)
                    {
                        c.Contact = chatEngine.getContactByInt(c.Address, false, "");
                    }
                    else
                    {
                        c.Contact = chatEngine.getContactBySip(c.Address, false, "");
                    }
                }

            }

            if (c.Contact == null)
            {
                CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): searching for unknown contact in contactsEngine");

                // The fallback lookup passes true and a placeholder name built from the address,
                // so address 1234 gives "unknown1234".
                string displayName = "unknown" + c.Address;

                if (contactsEngine != null)
                {
                    if (c.AddressInt)
                    {
                        c.Contact = contactsEngine.getContactByInt(c.Address, true, displayName);
                    }
                    else
                    {
                        c.Contact = contactsEngine.getContactBySip(c.Address, true, displayName);

                    }
                }

            }

            // Without a contact the message is dropped: nothing is stored, shown or acknowledged.
            if (c.Contact == null)
            {
                CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): contact not found");
                return;
            }

            c.ContactID = c.Contact.Id;

            // The contact's name wins when it has one. Otherwise the contact takes the name
            // carried by the message.
            if (String.IsNullOrEmpty(c.Contact.DisplayName))
            {
                c.Contact.DisplayName = c.DisplayName;
            }
            else
            {
                c.DisplayName = c.Contact.DisplayName;
            }

            // The text can carry two stacked markers, for example an ID marker followed by an
            // attachment marker. The first parse yields the outer one.
            var fun = ChatFunction.Parse(c.MessageText);

            ChatFunction funh = null;

            if (fun.Function != EChatFunction.ecfNORM)
            {
                // A doubled leading tilde is collapsed to one, so "~~[X]" becomes "~[X]" before
                // the inner marker is parsed.
                if (fun.Text.Length > 1 && fun.Text.Substring(0, 1) == "~" && fun.Text.Substring(1, 1) == "~")
                {
                    fun.Text = fun.Text.Substring(1);
                }

                c.MessageText = fun.Text;

                funh = ChatFunction.Parse(c.MessageText);
            }

            if (funh != null && funh.Function != EChatFunction.ecfNORM)
            {
                // One leading tilde is removed from the inner marker's remaining text, so only the
                // user-visible text is kept in MessageText.
                if (funh.Text.Length > 0 && funh.Text.Substring(0, 1) == "~")
                {
                    funh.Text = funh.Text.Substring(1);
                }

                c.MessageText = funh.Text;
            }

            // An outgoing message with an ID marker is the local echo of a sent message. It gets
            // its ID and, if either layer is an attachment marker, the attachment ID and a
            // "type:extension" string taken from that layer.
            if (fun.Function == EChatFunction.ecfID || (funh != null && funh.Function == EChatFunction.ecfID))
            {
                if (c.Incoming == false)
                {
                    c.MessID = fun.MessageId;
                    d = true;

                    if (fun.Function == EChatFunction.ecfATT || (funh != null && funh.Function == EChatFunction.ecfATT))
                    {
                        var a = fun.Function == EChatFunction.ecfATT ? fun : funh;

                        c.AttID = a.AttachmentId;
                        c.AttType = a.AttachmentType + ":" + a.AttachmentExtension;
                    }
                }
            }

            // An incoming message with an ID marker is acknowledged by sending "~[CONF:<id>]" back
            // through account 0. The sender handles that reply in the confirmation branch below.
            if (fun.Function == EChatFunction.ecfID || (funh != null && funh.Function == EChatFunction.ecfID))
            {
                if (c.Incoming == true)
                {
                    c.MessID = fun.MessageId;

                    ChatMessage cmdr = new ChatMessage();
                    cmdr.Incoming = false;
                    cmdr.Address = c.Address;
                    cmdr.AddressInt = false;
                    cmdr.Contact = c.Contact;
                    cmdr.LocalContact = sipEngine.getDisplayName(0);
                    cmdr.DisplayName = c.DisplayName;
                    cmdr.ContactID = c.ContactID;
                    cmdr.MessageText = "~[CONF:" + fun.MessageId + "]";

                    sipEngine.sendSMS(cmdr, 0);

                    d = true;

                    if (fun.Function == EChatFunction.ecfATT || (funh != null && funh.Function == EChatFunction.ecfATT))
                    {
                        var a = fun.Function == EChatFunction.ecfATT ? fun : funh;

                        c.AttID = a.AttachmentId;
                        // Forces the extension to start with a dot, so type "0" with extension
                        // "jpg" gives AttType "0:.jpg".
                        if (a.AttachmentExtension.IndexOf(".") != 0)
                        {
                            a.AttachmentExtension = "." + a.AttachmentExtension;
                        }
                        c.AttType = a.AttachmentType + ":" + a.AttachmentExtension;

                        // Only attachment type "0" triggers a download. It fetches the attachment
                        // into a generated thumbnail-folder file at the thumbnail width and
                        // height.
                        if (a.AttachmentType == "0")
                        {
                            string name = getFileName(FolderType.ftThumb, a.AttachmentExtension);
                            downloadImageWebApi(name, c, ThumbnailHelper.GetThumbnailSize().Width, ThumbnailHelper.GetThumbnailSize().Height);
                        }
                    }
                }
            }

            // An incoming confirmation looks up the stored message by its ID and replaces c with
            // it. The current contact is attached and the status is set to "Confirmed", so the
            // stored record is updated rather than a new message added.
            if (fun.Function == EChatFunction.ecfCONF && c.Incoming == true)
            {
                var confMessage = SQLite3Chat.getInstance().getMessageForConfirmation(fun.MessageId);

                if (confMessage != null)
                {
                    confMessage.Contact = c.Contact;
                    c = confMessage;
                    c.Status = "Confirmed";

                    d = true;
                }
            }

            // Plain messages and ecfUNS messages are always stored.
            if (fun.Function == EChatFunction.ecfNORM || fun.Function == EChatFunction.ecfUNS)
            {
                d = true;
            }

            if (d)
            {
                CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): needUpdate section entered");

                // A confirmation never counts as a new incoming message, even though it arrives as
                // incoming.
                bool isNewIncoming = c.Incoming && c.Status == "New" && (fun == null || fun.Function != EChatFunction.ecfCONF);

                // The popup is shown only when no fore window is currently open.
                if (isNewIncoming && ForeWindowData.FormType == EnumFormType.eftNone)
                {
                    chatNotifier.ShowMessage(c);
                    ShowForeWindow();
                }

                // Both flags are read before the item is added. The Chat menu badge is set only
                // when no observer handled the message, the chat section is not selected, and
                // either another contact is selected or the chat pages are not showing.
                bool isOtherSection = currentMenuSelection != MainMenuSelectionEnum.mmsChat;
                bool isOtherContact = chatEngine.SelectedItem == null || chatEngine.SelectedItem.ContactID != c.ContactID || (currentViewPage != EnumAppViewPage.eavpChatEdit && currentViewPage != EnumAppViewPage.eavpChatView);

                // Stores the message first so that observers and the refreshed views see it.
                chatEngine.itemAddOrUpdate(c);
                bool handled = notifyAppChatObservers(c, isNewIncoming);
                chatEngine.updateViews();

                if (handled == false && c.Incoming == true)
                {
                    if (isOtherSection)
                    {
                        if (isOtherContact)
                        {
                            mainMenu.SetItemNotification(MainMenuSelectionEnum.mmsChat, 0);
                        }
                    }
                }

                // Runs for every stored message, including outgoing echoes and confirmations.
                UpdateUnreadMessagesCount();

                if (isNewIncoming)
                {
                    NotifyUser(false);
                }
            }

            CommonLogger.Debug("MainForm.IChatMessage, onNewMessageAction(ChatMessage newMessage): finished");
        }

        /// <summary>
        /// Callers may be on any thread. Invoke blocks until the UI-thread call returns, and the
        /// arguments are passed through unchanged to every listener.
        /// </summary>
        private void typingStateChanged(string b, bool c)
        {
            if (InvokeRequired)
            {
                CommonLogger.Debug("MainForm.IChatMessage, typingStateChanged(): self invoking");
                Invoke(new Action<String, bool>(this.typingStateChanged), b, c);
                return;
            }

            CommonLogger.Debug("MainForm.IChatMessage, typingStateChanged(): starting");

            chatEngine.TypingStateChanged(b, c);

            CommonLogger.Debug("MainForm.IChatMessage, typingStateChanged(): pnlActiveCall notyfing");

            pnlActiveCall.TypingStateChanged(b, c);

            CommonLogger.Debug("MainForm.IChatMessage, typingStateChanged(): chatForms notyfing");

            if (chatForms != null)
            {
                // Each open chat window is told, not only the one for the matching contact.
                for (Int32 i = 0; i < chatForms.Count; i++)
                {
                    chatForms[i].TypingStateChanged(b, c);
                }
            }

            CommonLogger.Debug("MainForm.IChatMessage, typingStateChanged(): finishing");
        }

        /// <summary>
        /// Selecting an item only recomputes the unread count.
        /// </summary>
        protected void myChatEngine_ItemSelected(IItemEngine<Contact> pe)
        {
            CommonLogger.Debug("MainForm.IChatMessage, myChatEngine_ItemSelected(IItemEngine<Contact> pe): called");

            UpdateUnreadMessagesCount();

            CommonLogger.Debug("MainForm.IChatMessage, myChatEngine_ItemSelected(IItemEngine<Contact> pe): finished");
        }

        /// <summary>
        /// Off the UI thread it re-enters itself through Invoke, so the log lines appear twice. On
        /// the UI thread it moves all "New" messages of the item's contact to "Read" and refreshes
        /// the views.
        /// </summary>
        private void chatEngineItemSelectedCallback(ChatMessage b)
        {
            CommonLogger.Debug("MainForm.IChatMessage, chatEngineItemSelectedCallback(ChatMessage item): called");

            if (InvokeRequired)
            {
                Invoke(new ItemSelectedCallback<ChatMessage>(chatEngineItemSelectedCallback), b);
            }
            else
            {
                SQLite3Chat.getInstance().changeStatusForMessage(b.Contact, "New", "Read");

                chatEngine.updateViews();
            }

            CommonLogger.Debug("MainForm.IChatMessage, chatEngineItemSelectedCallback(ChatMessage item): finished");
        }

        /// <summary>
        /// Handled is true when the active-call panel owns the contact while the call page is
        /// showing, or when any chat window claims the message. All windows are visited, so each
        /// one receives the message.
        /// </summary>
        public bool notifyAppChatObservers(ChatMessage b, bool c)
        {
            CommonLogger.Debug("MainForm.IChatMessage, notifiyAppChatObservers(ChatMessage cmd, bool isNew): called");

            bool handled = pnlActiveCall.ActiveCallTheContact(b, c) && currentViewPage == EnumAppViewPage.eavpCall;

            foreach (FormChat x in chatForms)
            {
                if (x.ActiveCallTheContact(b) == true)
                {
                    handled = true;
                }
            }

            CommonLogger.Debug("MainForm.IChatMessage, notifiyAppChatObservers(ChatMessage cmd, bool isNew): finished");

            return handled;
        }

        public void CloseChatForm(FormChat b, bool c)
        {
            CommonLogger.Debug("MainForm.IChatMessage, CloseChatForm(FormChat oldForm, Boolean doAttach): called");

            if (b != null)
            {
                // The contact is read before the form is closed because it is needed afterwards.
                Contact tmpContact = b.GetContact();

                if (chatForms.Contains(b))
                {
                    chatForms.Remove(b);
                }

                // Unsubscribes before closing so the closed form receives no further presence
                // events.
                presenceEngine.ContactStatusChanged -= new EventHandler<ContactStatusEventArgs>(b.OnContactStatusChanged);

                b.Close();

                // With c set, the conversation is reopened in the main window with an empty draft.
                if (c && tmpContact != null)
                {
                    vgaShowSendMessage(tmpContact, "");
                }
            }

            CommonLogger.Debug("MainForm.IChatMessage, CloseChatForm(FormChat oldForm, Boolean doAttach): finished");
        }


        //METHODS
        Control IViewChatMessage.TheChatForm
        {
            // The main form itself serves as the chat view's control.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IViewChatMessage.NewChatMessage(ChatMessage b)
        {
            // Interface entry point for new messages; all processing happens in
            // onNewMessageAction.
            onNewMessageAction(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IViewChatMessage.ConfigChanged()
        {
        }

        //webapi init

        private void WebApiInitialize()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, WebApiInitialize: Called");

            // Guarantees a trailing slash so request paths can be appended, so a server value
            // ending in "api" becomes "api/".
            string serwer = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_SERWER;
            if (serwer[serwer.Length - 1] != '/')
            {
                serwer += "/";
            }

            // These static fields are shared by every later Web API request, so this must run
            // before any request is queued.
            WebApiDataBase.serwerAddr = serwer;
            WebApiDataBase.user = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_USER;
            WebApiDataBase.password = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_PASSWORD;
            WebApiDataBase.DEVICE_ID_HEADER = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_DEVICE_ID_HEADER;
            WebApiDataBase.headerUserAgent = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_USER_AGENT;
            WebApiDataBase.headerUserAgentShort = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.WEBAPI_USER_AGENT_SHORT;

            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, WebApiInitialize: Finished");
        }


        private void WebApiSendUserRequest()
        {
            // Identifies the user by the username of account 0 and routes the result and errors to
            // the shared handlers.
            WebApiSendRequest(webApiResultHandler, webApiErrorHandler, sipEngine.getUsername(0),null);
        }

        private void WebApiHello()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, WebApiHello: Called");

            // Each call creates its own WebSynch. The result arrives in resHello, which may call
            // this method again.
            RennoZa.DraneVex.WebApiClient.WebSynch webApi = new WebSynch();

            HelloRequest r = new HelloRequest(sipEngine.getUsername(0));
            r.setResultHandlers(resHello, this, null, null);
            webApi.addRequest(r);

            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, WebApiHello: Finished");
        }

        private void loginFormSwitchView(RennoZa.GarsaRo.UI.ELoginViews b)
        {
            CommonLogger.Debug("MainForm.WeApi, lognFormSwitchView(UI.ELoginViews): Called");

            // SwitchView runs on the login form's own thread.
            if (loginForm.InvokeRequired)
            {
                loginForm.Invoke(new Action<RennoZa.GarsaRo.UI.ELoginViews>(loginForm.SwitchView), b);
            }
            else
            {
                loginForm.SwitchView(b);
            }

            CommonLogger.Debug("MainForm.WeApi, lognFormSwitchView(UI.ELoginViews): finished");
        }

        public void resHello(HelloRequest b)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, resHello(WebProgressData): Called");

            // Blocks the calling thread, polling every 100 ms, until the login form exists.
            while (loginForm == null)
            {
                System.Threading.Thread.Sleep(100);
            }

            // Any non-200 code waits two seconds and sends a fresh hello. The retries have no
            // limit, so this path repeats until the server returns 200.
            if (b.ResCode != 200)
            {
                System.Threading.Thread.Sleep(2000);
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, resHello(WebProgressData): code error, resending hello");


                WebApiHello();
                return;
            }

            if (b.ResCode == 200)
            {
                LoginConditions.State = RennoZa.GarsaRo.Common.LoginCnditionsStates.lcsOK;

                RennoZa.DraneVex.WebApiClient.HData hDataElement = b.GetHData();

                // Without hData the state is set to OK but no update flag is changed.
                if (hDataElement != null)
                {
                    // IsUpdateOptional on the version value sets UpdateNeeded. Otherwise
                    // UpdateMust is set and logged as an error. Both outcomes refresh the login
                    // form and raise an alert on the Settings menu item.
                    if (b.IsUpdateOptional(hDataElement.mv))
                    {
                        LoginConditions.UpdateNeeded = true;

                        if (loginForm != null)
                        {
                            loginForm.RefreshLoginConditions();
                        }

                        AppGlobals.MainMenu.SetAlert(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsSettings);

                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, resHello(WebProgressData): Update needed");
                    }
                    else
                    {
                        LoginConditions.UpdateMust = true;

                        if (loginForm != null)
                        {
                            loginForm.RefreshLoginConditions();
                        }

                        AppGlobals.MainMenu.SetAlert(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsSettings);

                        RennoZa.Common.Logger.CommonLogger.Error("MainForm.WeApi, resHello(WebProgressData): Update must");
                    }
                }
            }

            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, resHello(WebProgressData): Finished");
        }

       

        private void WebApiBalancing()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, WebApiBalancing(): Called");

            WebSynch webApi = new WebSynch();

            // Sends the account 0 username in both username arguments together with getData(0).
            // The reply is routed to resBalancing.
            BalancingRequest r = new BalancingRequest(
                sipEngine.getUsername(0),
                sipEngine.getUsername(0),
                sipEngine.getData(0)
                );
            r.setResultHandlers(resBalancing, this, null, null);

            webApi.addRequest(r);

            CommonLogger.Debug("MainForm.WeApi, WebApiBalancing(): Finished");
        }


    }
}
