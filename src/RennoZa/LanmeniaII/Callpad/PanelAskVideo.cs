// The far end asks to add video to a call: accept (send our video too) or decline; the call window shows it over the call.
using System.Drawing;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.Callpad
{
    internal class PanelAskVideo : UserControl
    {
        AppCallInfo callInfo;
        readonly Label lblText = new Label { TextAlign = ContentAlignment.MiddleCenter };
        readonly Button btnAccept = new Button { Text = "Accept", FlatStyle = FlatStyle.Flat };
        readonly Button btnDecline = new Button { Text = "Decline", FlatStyle = FlatStyle.Flat };

        public PanelAskVideo()
        {
            Size = new Size(260, 70);
            lblText.SetBounds(4, 4, 252, 30);
            btnAccept.SetBounds(40, 38, 80, 26);
            btnDecline.SetBounds(140, 38, 80, 26);
            lblText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnAccept.Click += (s, e) => Answer(true);
            btnDecline.Click += (s, e) => Answer(false);
            Controls.AddRange(new Control[] { lblText, btnAccept, btnDecline });
        }

        public string GetCallId() { return callInfo != null ? callInfo.call_id : ""; }

        public void SetCallInfo(AppCallInfo value)
        {
            callInfo = value;
            if (value != null)
                lblText.Text = CallName.Of(value) + " wants to add video";
        }

        /// <summary> accepting starts our video in the call; either way the question goes away </summary>
        public void Answer(bool accept)
        {
            if (accept && callInfo != null)
                AppCenter.Instance.requestStartVideo(callInfo.call_id);
            SetCallInfo(null);
            Hide();
        }
    }
}
