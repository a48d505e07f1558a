using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.GlobalAccess;
using RennoZa.GarsaRo.Common;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The help page of the main window's "more" section (pnlHelp): a short help text and a box to send feedback to
    /// the provider through the web API.
    /// </summary>
    internal class HelpPanel : XtraUserControl
    {
        private const string HelpText = "Use the menu on the left: contacts, chat, keypad, recents and more. Contacts: add a contact with +, search the directory by name, phone or e-mail. Calls: dial a number on the keypad or call a contact; the bar above the menu takes you back to a running call.";

        private readonly LabelControl lblText = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, Padding = new Padding(8), Text = HelpText };
        private readonly MemoEdit txtFeedback = new MemoEdit { Dock = DockStyle.Top, Height = 80 };
        private readonly SimpleButton btnSend = new SimpleButton { Text = "Send feedback", Dock = DockStyle.Top };
        private readonly LabelControl lblResult = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(8) };
        private ILanmeniaIIWebApiClient webApi;

        public HelpPanel()
        {
            Controls.AddRange(new Control[] { lblResult, btnSend, txtFeedback, lblText });
            btnSend.Click += OnSendClick;
        }

        public IGarsaRoGlobalAccess GlobalAccess { get; private set; }

        public void SetGlobalAccess(IGarsaRoGlobalAccess value) => GlobalAccess = value;

        public void SetVippieIIGlobalAccess(IGarsaRoGlobalAccess value) { GlobalAccess = value; webApi = value as ILanmeniaIIWebApiClient; }

        public void SetWebApi(ILanmeniaIIWebApiClient value) => webApi = value;

        private void OnSendClick(object sender, EventArgs e)
        {
            if (webApi == null || string.IsNullOrEmpty(txtFeedback.Text))
                return;
            lblResult.Text = "Sending...";
            webApi.sendFeedback(txtFeedback.Text, r => lblResult.Text = r.ResCode == 200 ? "Thank you for your feedback." : "Sending failed.", this);
        }
    }
}
