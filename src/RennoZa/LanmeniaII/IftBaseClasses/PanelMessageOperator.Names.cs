using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Chat;
using RennoZa.Common.GlobalAccess;
using RennoZa.Common.Threading;
using RennoZa.GarsaRo.Common;

namespace RennoZa.LanmeniaII.IftBaseClasses
{
    // The conversation panel under its other names: ChatMessagesPanel (detached chat window, FormChat) and
    // MessageOperatorPanel (conversation view, MessageViewDetails); both only set it up differently.
    partial class PanelMessageOperator : ChatControls.IMessageDetailsView
    {
        private bool scrollToBottom = true;
        private bool showHeader = true;
        private bool showFooter;
        private bool sendConfirmationMode;
        private bool sendingMessage;
        private bool vCardSendingMode;
        private Color bubbleColor = Color.White;
        private Color inputBackColor = Color.White;

        public bool IsSelected { get; set; }
        public bool LogIntegrationEnabled { get; set; }

        public IGarsaRoGlobalAccess GlobalAccess { get { return GetOSLP_Info(); } set { SetOSLP_Info(value); } }
        public ILanmeniaIIWebApiClient ChatHandler { get { return GetPhoneOSLP(); } set { SetPhoneOSLP(value); } }
        public void SetGlobalAccess(IGarsaRoGlobalAccess value) { SetOSLP_Info(value); }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { SetPhoneOSLP(value); }

        /// <summary>Reads the conversation with the item's contact from the history store.</summary>
        public void LoadHistory() { RefreshView(); }
        public void reload() { RefreshView(); }
        public void updateView() { updateThisBrowser(); }
        public void applyItem() { RefreshView(); }
        public void updateMessageViewCaches() { raImages.LoadImages(); }

        /// <summary>Shows the message if it belongs to this conversation; true if it does.</summary>
        public bool AddMessage(ChatMessage message) { return CheckNewMessage(message); }
        public void UpdateMessageProgress(ChatMessage message, double progress) { setMessageStatus(message, progress); }

        public void setMessageStatus(ChatMessage message, double progress)
        {
            OnMessageUpdated(message, progress);
            CheckNewMessage(message);
        }

        public void onSendMessage(ChatMessage message) { CheckNewMessage(message); }
        public void showNotice(string login, bool typing) { SetTypingContact(login, typing); }

        public void setInputText(string content, bool focus)
        {
            pnBottomMenu.SetText(content);
            if (focus)
            {
                pnBottomMenu.Focus();
            }
        }

        /// <summary>The paid or free channel of the contact has changed.</summary>
        public void UpdateChatChannelButtons() { updateThisBrowser(); }

        public void ShowInfo(string text, bool error)
        {
            new ThreadedMessageBox(this, text, Application.ProductName, MessageBoxButtons.OK, error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        public IntPtr GetEditorHandle() { return pnBottomMenu.Handle; }
        public Control GetInputControl() { return pnBottomMenu; }

        public void SetShowInput(bool value) { pnBottomMenu.Visible = value; }
        public void SetReadOnly(bool value) { pnBottomMenu.Enabled = !value; }
        public void SetLastMessageDate(DateTime value) { SetLoaded(value); }
        public void SetLastMessageTime(DateTime value) { SetLoaded(value); }
        public void SetPanelHeight(int value) { SetNormalHeight(value); }
        public void SetDefaultHeight(int value) { SetNormalHeight(value); }
        public bool GetScrollToBottom() { return scrollToBottom; }
        public void SetScrollToBottom(bool value) { scrollToBottom = value; }
        public void SetAutoScroll(bool value) { scrollToBottom = value; }
        public bool GetShowHeader() { return showHeader; }
        public void SetShowHeader(bool value) { showHeader = value; }
        public bool GetShowFooter() { return showFooter; }
        public void SetShowFooter(bool value) { showFooter = value; }
        public Color GetBubbleColor() { return bubbleColor; }
        public void SetBubbleColor(Color value) { bubbleColor = value; }
        public Color GetInputBackColor() { return inputBackColor; }
        public void SetInputBackColor(Color value) { inputBackColor = value; }
        public bool GetSendConfirmationMode() { return sendConfirmationMode; }
        public void SetSendConfirmationMode(bool value) { sendConfirmationMode = value; }
        public bool GetSendingMessage() { return sendingMessage; }
        public void SetSendingMessage(bool value) { sendingMessage = value; }
        public bool GetVCardSendingMode() { return vCardSendingMode; }
        public void SetVCardSendingMode(bool value) { vCardSendingMode = value; }
    }
}
