using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The invite page of the main window (pnlInvite): an invitation text naming the user's account, which the user
    /// copies to send to friends.
    /// </summary>
    internal class InvitePanel : XtraUserControl
    {
        private readonly MemoEdit txtInvite = new MemoEdit { Dock = DockStyle.Top, Height = 120 };
        private readonly SimpleButton btnCopy = new SimpleButton { Text = "Copy invitation", Dock = DockStyle.Top };

        public InvitePanel()
        {
            Controls.AddRange(new Control[] { btnCopy, txtInvite });
            btnCopy.Click += (s, e) => Clipboard.SetText(txtInvite.Text);
            VisibleChanged += (s, e) => UpdateText();
        }

        public void UpdateText()
        {
            string user = App.AppCenter.Instance != null ? App.AppCenter.Instance.getUsername(0) : "";
            txtInvite.Text = "Join me on " + Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT
                + (string.IsNullOrEmpty(user) ? "" : ": my user name is " + user) + ". Calls and messages between users are free.";
        }
    }
}
