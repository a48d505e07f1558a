// The call pad (NCFMCPLM….ENJPKH…): the fields, panels and buttons its three pieces use (panel switching, answer and DTMF,
// hold all) and its animation. A button row on top; under it the calls panel, three call panels (one per line), an extra
// panel, and the key pad at the bottom. The panel buttons queue show/hide steps that the animation timer plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.GarsaRo.Common;

namespace SyraTia.Callpad
{
    internal partial class CallPadControl
    {
        /// <summary> the panel a step shows or hides (readable: first/second/third call, key pad, calls, extra) </summary>
        internal enum AnimationTarget
        {
            FirstCall, SecondCall, ThirdCall,
            KeyPad, Calls, Extra
        }

        /// <summary> one animation step: show (true) or hide a panel; the height it opens to </summary>
        class PanelStep : StateEntry
        {
            public PanelStep(bool show, AnimationTarget panel, int height) : base(show, panel, height) { }
        }

        // heights a panel opens to: key pad, closing, a call panel, calls panel with / without video, extra panel
        static int ExpandedHeight => Reserved3;
        static int CollapsedHeight => Reserved2;
        static int CallPanelHeight => Reserved4;
        static int VideoCallsPanelHeight => Reserved5;
        static int ExtraPanelHeight => Reserved6;

        /// <summary> the calls panel: the pad's calls and their state, and who is typing </summary>
        internal class CallsPanel : Panel
        {
            readonly Label lblCalls = new Label { Dock = DockStyle.Fill }, lblTyping = new Label { Dock = DockStyle.Bottom, Height = 16 };
            public CallsPanel() { Controls.Add(lblCalls); Controls.Add(lblTyping); }
            public bool HasVideo { get; private set; }
            public string CallsText { get { return lblCalls.Text; } }
            public bool IsVideoActive() { return HasVideo; }
            public void ShowTyping(string address, bool typing) { lblTyping.Text = typing ? address + " is typing..." : ""; }
            public void ShowCalls(IEnumerable<AppCallInfo> calls)
            {
                HasVideo = calls.Any(c => c.currState.HasRemoteVideo || c.currState.HasLocalVideo);
                lblCalls.Text = string.Join(Environment.NewLine, calls.Select(c => CallText(c)));
            }
        }

        /// <summary> the key pad; it can leave the pad for the window's bottom and scroll its keys </summary>
        internal class KeyPadPanel : Panel
        {
            public readonly UI.DialpadPanel Keys = new UI.DialpadPanel { Dock = DockStyle.Top, Height = 41 };
            public int Position { get; private set; }
            public KeyPadPanel() { Controls.Add(Keys); }
            public void SetPosition(int position) { Position = position; Keys.Top = Math.Max(0, position); }
            public void ResetPosition(int position) { Position = position; Keys.Top = 0; }
            public void FitWidth() { Keys.Width = Width; PerformLayout(); }
        }

        static string CallText(AppCallInfo c)
        {
            string name = RennoZa.LanmeniaII.Callpad.CallName.Of(c);
            AppCallState s = c.currState;
            return name + ": " + (s.IsEnded ? "ended" : s.IsIncoming && !s.IsConfirmed ? "ringing" : s.IsLocalHold ? "on hold" : s.IsConfirmed ? "in call" : "calling");
        }

        AppCenter AppCenterInstance { get => AppCenter.Instance; set { } }

        System.ComponentModel.IContainer components;
        Dictionary<string, AppCallInfo> callTable = new Dictionary<string, AppCallInfo>();
        IGarsaRoGlobalAccess globalAccess;
        AppCallInfo currentCall;
        bool clickGuardActive, animationRunning, selectionVisible = true;
        Timer clickGuardTimer, animationTimer;
        readonly Queue<PanelStep> animationQueue = new Queue<PanelStep>();
        PanelStep currentStep;
        Panel buttonBar, firstCallPanel, secondCallPanel, thirdCallPanel, extraPanel;
        CallsPanel pnlMessages;
        KeyPadPanel keyPadPanel;
        OpenFileDialog openFileDialog;

        public CallPadControl()
        {
            components = new System.ComponentModel.Container();
            clickGuardTimer = new Timer(components);
            clickGuardTimer.Tick += OnClickGuardTimerTick;
            animationTimer = new Timer(components) { Interval = 20 };
            animationTimer.Tick += (s, e) => AnimationStep();
            openFileDialog = new OpenFileDialog();
            Size = new System.Drawing.Size(300, 400);
            keyPadPanel = new KeyPadPanel { Dock = DockStyle.Bottom };
            keyPadPanel.Keys.KeyPressed += OnDialpadClick;
            extraPanel = new Panel();
            thirdCallPanel = new Panel();
            secondCallPanel = new Panel();
            firstCallPanel = new Panel();
            pnlMessages = new CallsPanel();
            foreach (Panel p in new Panel[] { keyPadPanel, extraPanel, thirdCallPanel,
                secondCallPanel, firstCallPanel, pnlMessages })
            {
                if (p.Dock == DockStyle.None) p.Dock = DockStyle.Top;
                p.Height = 0;
                p.Visible = false;
                Controls.Add(p);
            }
            buttonBar = new Panel { Dock = DockStyle.Top, Height = CollapsedHeight };
            Controls.Add(buttonBar);
            AddButton("btnCalls", "Calls", MainPanelButton_Click);
            AddButton("btnLine1", "1", FirstSidePanelButton_Click);
            AddButton("btnLine2", "2", SecondSidePanelButton_Click);
            AddButton("btnLine3", "3", ThirdSidePanelButton_Click);
            AddButton("btnExtra", "+", ExtraPanelButton_Click);
            AddButton("btnKeys", "#", BottomPanelButton_Click);
            AddButton("btnHoldAll", "Hold", (s, e) => HoldAllCalls());
            AddButton("btnAnswer", "Ans", OnAnswerRingingAudioClick);
            AddButton("btnAnswerVideo", "Vid", OnAnswerRingingWithVideoClick);
            AddButton("btnCall", "Call", OnCallContactAudioClick);
            AddButton("btnFile", "File", OpenFileButton_Click);
        }

        void AddButton(string name, string text, EventHandler click)
        {
            Panel bar = buttonBar;
            Button b = new Button { Name = name, Text = text, FlatStyle = FlatStyle.Flat, Width = 27, Height = bar.Height, Left = bar.Controls.Count * 27 };
            b.Click += click;
            bar.Controls.Add(b);
        }

        /// <summary> the pad's calls (answer, DTMF and hold act on them) </summary>
        public Dictionary<string, AppCallInfo> Calls
        {
            get { return callTable; }
            set { callTable = value ?? new Dictionary<string, AppCallInfo>(); UpdateCalls(); }
        }

        /// <summary> the call whose contact the call button calls again </summary>
        public AppCallInfo CurrentCall { get { return currentCall; } set { currentCall = value; } }

        public void SetGlobalAccess(IGarsaRoGlobalAccess access) { globalAccess = access; }

        /// <summary> shows the calls' current state in the calls panel and the line panels </summary>
        public void UpdateCalls()
        {
            List<AppCallInfo> calls = Calls.Values.ToList();
            pnlMessages.ShowCalls(calls);
            Panel[] lines = { firstCallPanel, secondCallPanel, thirdCallPanel };
            for (int i = 0; i < lines.Length; i++)
                lines[i].Text = i < calls.Count ? CallText(calls[i]) : "";
        }

        public string CallsText { get { return pnlMessages.CallsText; } }

        /// <summary> whether a panel (0-2 lines, 3 key pad, 4 calls, 5 extra) is open </summary>
        public bool IsPanelOpen(int panel) { return PanelOf((AnimationTarget)panel).Visible; }

        // the button row's selection mark follows the open panel
        void SetSelectionVisible(bool visible) { selectionVisible = visible; }

        Control PanelOf(AnimationTarget panel)
        {
            return new Control[] { firstCallPanel, secondCallPanel, thirdCallPanel,
                keyPadPanel, pnlMessages, extraPanel }[(int)panel];
        }

        /// <summary> one tick of the queued show/hide steps; false once all are played </summary>
        bool AnimationStep()
        {
            if (currentStep == null)
            {
                if (animationQueue.Count == 0)
                {
                    animationTimer.Stop();
                    animationRunning = false;
                    return false;
                }
                currentStep = animationQueue.Dequeue();
                if (currentStep.GetFlag())
                {
                    if (currentStep.GetValue() == AnimationTarget.Calls) UpdateCalls();
                    PanelOf(currentStep.GetValue()).Visible = true;
                }
            }
            Control panel = PanelOf(currentStep.GetValue());
            int target = currentStep.GetFlag() ? currentStep.GetIndex() : 0;
            int step = Reserved1 * Reserved10;
            panel.Height = panel.Height < target ? Math.Min(target, panel.Height + step) : Math.Max(target, panel.Height - step);
            if (panel.Height == target)
            {
                if (!currentStep.GetFlag()) panel.Visible = false;
                currentStep = null;
            }
            return true;
        }

        /// <summary> plays the queued steps to their end at once </summary>
        public void FinishAnimation()
        {
            while (AnimationStep()) { }
        }
    }
}
