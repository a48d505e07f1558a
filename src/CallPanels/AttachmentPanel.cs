// A call's attachment panel (photo, video or voice to send to the call's parties): a button that picks the file, a close
// button; a picked file is handed on in the panel's action event (Label = the file's path).
using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Contacts;

namespace CallPanels
{
    internal class AttachmentPanel : DevExpress.XtraEditors.XtraUserControl
    {
        readonly string filter;
        readonly Button btnPick = new Button { FlatStyle = FlatStyle.Flat };
        readonly Button btnClose = new Button { Text = "x", FlatStyle = FlatStyle.Flat };
        int collapsedHeight;

        protected event EventHandler<LabelEditEventArgs> FileAction;

        protected AttachmentPanel(string caption, string filter)
        {
            this.filter = filter;
            btnPick.Text = caption;
            btnPick.SetBounds(6, 6, 160, 28);
            btnClose.SetBounds(262, 6, 28, 28);
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPick.Click += (s, e) => PickFile();
            btnClose.Click += (s, e) => Hide();
            Controls.AddRange(new Control[] { btnPick, btnClose });
        }

        public Contact Contact { get; private set; }
        public int CollapsedHeight { get { return collapsedHeight; } }

        public void SetCloseVisible(bool visible) { btnClose.Visible = visible; }
        public void SetCollapsedHeight(int height) { collapsedHeight = height; }
        public void SetContact(Contact contact) { Contact = contact; }

        void PickFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = filter })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SendFile(dlg.FileName);
        }

        /// <summary> hands the file on to the call's parties </summary>
        public void SendFile(string path)
        {
            if (FileAction != null) FileAction(this, new LabelEditEventArgs(0, path));
        }
    }
}
