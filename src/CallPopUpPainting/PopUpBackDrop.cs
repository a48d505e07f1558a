// The body of a call pop-up (CallPopUps.PopUpForm): caller name, call state and six buttons that follow the call's state:
// 1 call back / answer, 2 answer with video, 3 hang up, 4 hold, 5 resume, 6 show the main window.
using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.LanmeniaII.PhoneCalls;

namespace CallPopUpPainting
{
    internal class PopUpBackDrop : UserControl
    {
        static readonly string[] captions = { "Call", "Video", "End", "Hold", "Resume", "Show" };
        readonly int popUpIndex;
        AppCallInfo callInfo;
        readonly Label lblName = new Label(), lblStatus = new Label();
        readonly Button[] buttons = new Button[6];
        readonly bool[] shown = new bool[6];

        public event PopUpButtonHandler FirstButtonClicked, SecondButtonClicked, ThirdButtonClicked, FourthButtonClicked, FifthButtonClicked, SixthButtonClicked;
        public event MouseEventHandler BodyMouseDown, BodyMouseUp, BodyMouseMove;
        public event EventHandler BodyMouseEnter, BodyMouseLeave;

        public PopUpBackDrop(int popUpIndex, AppCallInfo callInfo)
        {
            this.popUpIndex = popUpIndex;
            Size = new Size(127, 166);
            BackColor = Color.FromArgb(216, 217, 219);
            lblName.SetBounds(4, 6, 119, 32);
            lblName.Font = new Font(Font, FontStyle.Bold);
            lblStatus.SetBounds(4, 40, 119, 20);
            foreach (Label l in new[] { lblName, lblStatus })
            {
                l.TextAlign = ContentAlignment.MiddleCenter;
                Forward(l);
                Controls.Add(l);
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                int n = i;
                buttons[i] = new Button { Text = captions[i], FlatStyle = FlatStyle.Flat, Visible = false };
                buttons[i].SetBounds(4 + (i % 2) * 61, 66 + (i / 2) * 32, 58, 28);
                buttons[i].Click += (s, e) => Raise(n);
                Controls.Add(buttons[i]);
            }
            Forward(this);
            SetCallInfo(callInfo);
        }

        void Forward(Control c)
        {
            c.MouseDown += (s, e) => BodyMouseDown?.Invoke(s, e);
            c.MouseUp += (s, e) => BodyMouseUp?.Invoke(s, e);
            c.MouseMove += (s, e) => BodyMouseMove?.Invoke(s, e);
            c.MouseEnter += (s, e) => BodyMouseEnter?.Invoke(s, e);
            c.MouseLeave += (s, e) => BodyMouseLeave?.Invoke(s, e);
        }

        void Raise(int button)
        {
            PopUpButtonHandler[] handlers = { FirstButtonClicked, SecondButtonClicked, ThirdButtonClicked, FourthButtonClicked, FifthButtonClicked, SixthButtonClicked };
            // an ended call has no call id any more: "call" then dials the remote address again
            string callId = callInfo == null || callInfo.currState == null || callInfo.currState.IsEnded ? "" : callInfo.call_id;
            handlers[button]?.Invoke(this, new CallPopupEvents.PopupActionEventArgs(callId, callInfo?.remote_info ?? "", callInfo?.contact));
        }

        /// <summary> pressing button number 0..5 as a click does </summary>
        public void PerformButton(int button) { if (shown[button]) Raise(button); }

        public bool IsButtonVisible(int button) { return shown[button]; }

        public string GetCallerName() { return lblName.Text; }
        public void SetCallerName(string value) { lblName.Text = value; }
        public AppCallInfo GetCallInfo() { return callInfo; }
        public int GetCallId() { return callInfo != null ? callInfo.id : -1; }
        public int GetPopUpIndex() { return popUpIndex; }
        public string GetStatusText() { return lblStatus.Text; }

        /// <summary> shows the call: its caller, its state and the buttons that its state allows </summary>
        public void SetCallInfo(AppCallInfo value)
        {
            callInfo = value;
            if (value == null) return;
            SetCallerName(RennoZa.LanmeniaII.Callpad.CallName.Of(value));
            AppCallState st = value.currState;
            bool ended = st == null || st.IsEnded, ringing = !ended && st.IsIncoming && !st.IsConfirmed, active = !ended && st.IsConfirmed;
            lblStatus.Text = ended ? "Call ended" : ringing ? "Incoming call" : active ? (st.IsLocalHold ? "On hold" : "In call") : "Calling";
            bool[] show = { ended || ringing, ringing, !ended, active && !st.IsLocalHold, active && st.IsLocalHold, !ringing };
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].Visible = shown[i] = show[i];
        }
    }
}
