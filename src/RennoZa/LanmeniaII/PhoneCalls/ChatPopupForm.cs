// The new-message pop-up of the pop-up manager: sender and text of the last message, and a reply button.
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Chat;

namespace RennoZa.LanmeniaII.PhoneCalls
{
    internal class ChatPopupForm : Form
    {
        readonly int popupId;
        ChatMessage lastMessage;
        readonly Label lblFrom = new Label(), lblText = new Label();
        readonly Button btnReply = new Button { Text = "Reply", FlatStyle = FlatStyle.Flat };
        event CallPopupEvents.PopupActionHandler sendMessage;

        public ChatPopupForm(int popupId, ChatMessage message)
        {
            this.popupId = popupId;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.FromArgb(216, 217, 219);
            ClientSize = new Size(200, 90);
            lblFrom.SetBounds(4, 4, 192, 18);
            lblFrom.Font = new Font(Font, FontStyle.Bold);
            lblText.SetBounds(4, 24, 192, 34);
            lblText.AutoEllipsis = true;
            btnReply.SetBounds(126, 60, 70, 26);
            btnReply.Click += (s, e) => sendMessage?.Invoke(this, new CallPopupEvents.PopupActionEventArgs("", lastMessage.Address, lastMessage.Contact));
            Controls.AddRange(new Control[] { lblFrom, lblText, btnReply });
            UpdateMessage(message);
        }

        public bool PopupVisible { get; set; }

        /// <summary> a notice: the control the user types in keeps the keyboard (Mono focuses every form it shows) </summary>
        protected override void SetVisibleCore(bool value)
        {
            Control typing = null;
            foreach (Form form in Application.OpenForms)
            {
                typing = typing ?? FocusedIn(form);
            }
            base.SetVisibleCore(value);
            typing?.Focus();
        }

        static Control FocusedIn(Control parent)
        {
            Control focused = parent.Focused ? parent : null;
            foreach (Control child in parent.Controls)
            {
                focused = focused ?? FocusedIn(child);
            }
            return focused;
        }

        public int GetPopupId() { return popupId; }
        public string GetMessageId() { return lastMessage.Id; }
        public ChatMessage GetLastMessage() { return lastMessage; }

        public void UpdateMessage(ChatMessage message)
        {
            lastMessage = message;
            lblFrom.Text = message.Contact != null ? message.Contact.DisplayName : !string.IsNullOrEmpty(message.DisplayName) ? message.DisplayName : message.Address;
            lblText.Text = message.MessageText;
            PopupVisible = true;
        }

        public void AddSendMessageHandler(CallPopupEvents.PopupActionHandler h) { sendMessage += h; }

        /// <summary> the reply button, as a click does </summary>
        public void PerformReply() { btnReply.PerformClick(); }
    }
}
