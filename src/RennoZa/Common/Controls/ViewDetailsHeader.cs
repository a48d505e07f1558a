using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.Common.GlobalAccess;
using RennoZa.Common.History;
using RennoZa.Common.Interfaces;
using RennoZa.GarsaRo.Common;

namespace RennoZa.Common.Controls
{
    /// <summary>
    /// Header of a contact's history or voicemail details: avatar, name, status, call and delete buttons.
    /// </summary>
    internal class ViewDetailsHeader : XtraUserControl
    {
        private readonly PictureBox picAvatar = new PictureBox();
        private readonly PictureBox picStatus = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly Button btnCall = new Button();
        private readonly Button btnDelete = new Button();
        private Contact contact;
        private bool showHistory;
        private bool showCallButtons = true;

        /// <summary> Delete clicked while the header shows call history. </summary>
        public event EventHandler DeleteHistoryClick;
        /// <summary> Delete clicked while the header shows voicemails. </summary>
        public event EventHandler DeleteAllContactsClicked;

        public ViewDetailsHeader()
        {
            picAvatar.SetBounds(10, 10, 80, 80);
            picAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            picStatus.SetBounds(78, 78, 12, 12);
            picStatus.SizeMode = PictureBoxSizeMode.Zoom;
            lblName.SetBounds(100, 14, 240, 24);
            lblName.Font = new Font(Font.FontFamily, 12f);
            lblName.BackColor = Color.Transparent;
            btnCall.SetBounds(100, 56, 70, 28);
            btnCall.Text = "Call";
            btnCall.Click += (s, e) => { if (contact != null && VippieIIGlobalAccess != null) VippieIIGlobalAccess.vgaCallContactAudio(contact, false); };
            btnDelete.SetBounds(176, 56, 70, 28);
            btnDelete.Text = "Delete";
            btnDelete.Click += (s, e) => (HeaderType == EnumDetailsHeaderType.edhtVoicemail ? DeleteAllContactsClicked : DeleteHistoryClick)?.Invoke(this, EventArgs.Empty);
            Controls.AddRange(new Control[] { picStatus, picAvatar, lblName, btnCall, btnDelete });
            picStatus.BringToFront();
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public EnumDetailsHeaderType HeaderType { get; set; }
        public Image DefaultImage { get; set; }
        public Image ContactImage { get; set; }
        public Image StatusImage { get; set; }
        public IItemEngine<HistoryDataItem> Engine { get; set; }
        public IVippieIIGlobalAccess VippieIIGlobalAccess { get; set; }
        public ILanmeniaIIWebApiClient VippieIIWebApi { get; set; }

        public bool ShowCallButtons
        {
            get { return showCallButtons; }
            set { showCallButtons = value; updateViewDetailsHeader(); }
        }

        public void setCurrentContact(Contact c) { contact = c; }
        public Contact getCurrentContact() { return contact; }
        public void setShowHistory(bool b) { showHistory = b; }

        /// <summary> Shows the current contact: avatar, name, status; call only for a known contact. </summary>
        public void updateViewDetailsHeader()
        {
            picAvatar.Image = ContactImage ?? contact?.AvatarIcon ?? DefaultImage;
            picStatus.Image = StatusImage;
            lblName.Text = contact == null ? "" : contact.DisplayName;
            btnCall.Visible = showCallButtons && contact != null;
            btnDelete.Visible = contact != null;
        }
    }
}
