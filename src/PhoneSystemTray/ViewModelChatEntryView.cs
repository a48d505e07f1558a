using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.Chat;
using RennoZa.GarsaRo.Chat;

namespace PhoneSystemTray
{
    /// <summary>
    /// One row of the conversation list: the contact, the latest message, its time and the count of unread messages.
    /// A click opens the conversation (which marks it read).
    /// </summary>
    internal class ViewModelChatEntryView : MessageItemDisplayBase
    {
        private readonly LabelControl lblName = new LabelControl();
        private readonly LabelControl lblText = new LabelControl();
        private readonly LabelControl lblTime = new LabelControl();
        private readonly LabelControl lblUnread = new LabelControl();

        public ViewModelChatEntryView()
        {
            Size = new Size(300, 48);
            Dock = DockStyle.Top;
            lblName.Font = new Font(Font, FontStyle.Bold);
            lblName.SetBounds(8, 6, 200, 16);
            lblText.SetBounds(8, 26, 250, 16);
            lblTime.SetBounds(210, 6, 84, 16);
            lblUnread.SetBounds(262, 26, 32, 16);
            foreach (LabelControl l in new[] { lblName, lblText, lblTime, lblUnread })
            {
                l.AutoSizeMode = LabelAutoSizeMode.None;
                l.Click += (s, e) => OnClick(e);
                Controls.Add(l);
            }
            lblTime.Anchor = lblUnread.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        public int UnreadCount { get; private set; }

        public override void updateThisView()
        {
            if (item == null)
            {
                return;
            }
            lblName.Text = item.Contact != null && !string.IsNullOrEmpty(item.Contact.DisplayName) ? item.Contact.DisplayName : item.DisplayName;
            lblText.Text = ChatFunction.Parse(item.MessageText).Text;
            lblTime.Text = item.DateAdded.ToShortTimeString();
            UnreadCount = item.Contact != null ? SQLite3Chat.getInstance().getCountWithStatus(item.Contact, "New") : 0;
            lblUnread.Text = UnreadCount > 0 ? UnreadCount.ToString() : "";
            updateHighlited();
        }

        public override void updateThisView(string user = null)
        {
            updateThisView();
        }

        public override void updateHighlited()
        {
            BackColor = Highlited ? Color.FromArgb(220, 230, 245) : Color.White;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (engine != null && item != null)
            {
                showItemEdit();
            }
        }
    }
}
