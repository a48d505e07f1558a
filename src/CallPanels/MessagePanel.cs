// One chat message shown in the call's controls (the last message of the in-call chat): sender, time and text.
using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Contacts;

namespace CallPanels
{
    internal class MessagePanel : DevExpress.XtraEditors.XtraUserControl
    {
        readonly Label lblHeader = new Label { Dock = DockStyle.Top, Height = 16, AutoEllipsis = true };
        readonly Label lblText = new Label { Dock = DockStyle.Fill, AutoEllipsis = true };
        Contact contact;
        DateTime date;
        string text;
        bool incoming;

        public MessagePanel()
        {
            Controls.Add(lblText);
            Controls.Add(lblHeader);
        }

        public bool ShowDate { get; set; }
        public bool Highlited { get; set; }
        public bool IsGrayedMode { get; set; }
        public bool IsUnread { get; private set; }
        public bool IsSelected { get; private set; }
        public bool Expandable { get; private set; }
        public int CollapsedHeight { get; private set; }
        public bool ShowAvatar { get; private set; }
        public string MessageText { get { return text; } }

        public void SetExpandable(bool value) { Expandable = value; }
        public void SetCollapsedHeight(int value) { CollapsedHeight = value; }
        public void SetIsUnread(bool value) { IsUnread = value; }
        public void SetIsSelected(bool value) { IsSelected = value; }
        public void SetShowAvatar(bool value) { ShowAvatar = value; }
        public void SetTextColor(Color color) { lblHeader.ForeColor = lblText.ForeColor = color; }
        public void SetDate(DateTime value) { date = value; ShowMessage(); }
        public void SetIsIncoming(bool value) { incoming = value; ShowMessage(); }
        public void SetContact(Contact value) { contact = value; ShowMessage(); }
        public void SetText(string value) { text = value; ShowMessage(); }

        void ShowMessage()
        {
            string who = incoming ? (contact != null ? contact.DisplayName : "") : "Me";
            lblHeader.Text = who + (ShowDate && date.Ticks > 0 ? "  " + date.ToShortTimeString() : "");
            lblText.Text = text ?? "";
        }
    }
}
