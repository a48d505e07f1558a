// One item of the return-to-call bar (ReturnToCallItem) under the member names the bar calls.
using System;
using System.Windows.Forms;
using RennoZa.App.DataTypes;

namespace SipWindowsPhone
{
    partial class PanelReturnToCallOne
    {
        // the item was clicked / its "previous" arrow (btnPrev) / its "next" arrow (btnNext)
        public event EventHandler ReturnToCall { add { OnPrevTapped += value; } remove { OnPrevTapped -= value; } }
        public event LabelEditEventHandler Previous { add { OnNextTapped += value; } remove { OnNextTapped -= value; } }
        public event LabelEditEventHandler Next { add { OnDoubleTapped += value; } remove { OnDoubleTapped -= value; } }

        public AppCallInfo Call { get { return CItem; } }

        public void SetCall(AppCallInfo ci)
        {
            UpdateCallInfo(ci);
            lblName.Text = RennoZa.LanmeniaII.Callpad.CallName.Of(ci);
        }

        public void UpdateLayout(bool conf, bool isFirstCall, bool isLastCall) { SetState(conf, isFirstCall, isLastCall); }

        /// <summary> hold buttons and call time after the call's current state </summary>
        public void RefreshDisplay()
        {
            if (CItem == null) return;
            UpdateHoldState();
            UpdateIcon();
        }
    }
}
