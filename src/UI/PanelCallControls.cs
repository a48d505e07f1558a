// The in-call controls (also CallControlsPanel): the fields and handlers that its designer piece wires and its slide piece
// uses, and the members the call windows call. The buttons act on the panel's calls through AppCenter (hang up, answer,
// hold/resume, mute, record, video, DTMF from the key pad) and show the calls' state; the key pad, chat and attachment
// panels open under the button row, which grows the control and raises PanelHeightChanged.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.Delegates;
using RennoZa.GarsaRo.Common;
using WinTimer = System.Windows.Forms.Timer;

namespace UI
{
    internal partial class PanelCallControls
    {
        /// <summary>
        /// Height of the button row in pixels. The control's height is this value alone, or this
        /// value plus the height of the one open sub-panel; Reset and tmHide_Tick bring it back to
        /// this value.
        /// </summary>
        public const int RowHeight = 41;

        #region designer's controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// callTimer is set to one second in the constructor and refreshes the buttons. tmHide
        /// closes the open panels once the calls are over. photoTimer and buttonControlKeysTimer
        /// stop themselves on their first tick.
        /// </summary>
        private WinTimer photoTimer, buttonControlKeysTimer, callTimer, tmHide;
        /// <summary>
        /// Label controls used as buttons. Each hold, mute, record and video pair shares one spot
        /// through Pair, and only one of the pair shows at a time.
        /// </summary>
        private LabelControl lblArrow, btnHangup, btnMainDialpad, btnMainRecord, btnMainRecordStop, btnMainChat, btnMainAtt,
            btnMainStopVideo, btnMainMute, btnMainVolume, btnMainUnmute, btnMainHold, btnMainStartVideo, btnHangupPart,
            btnAudioPart, btnVideoPart, btnMainUnhold, pnlStolen, btnCallNew;
        private OpenFileDialog openFileDialog;
        private CallPanels.AttPhotoPanel pnlAttPhoto;
        private CallPanels.AttVideoPanel pnlAttVideo;
        private CallPanels.AttVoicePanel pnlAttVoice;
        private DialpadPanel pnlDialpad;
        private CallPanels.MessagePanel pnlMessages;
        private GUI_Attachments pnlAttachments;
        #endregion

        #region slide piece's panels and state
        /// <summary>
        /// Kinds of slide request. Chat is the one that ShowChat queues.
        /// </summary>
        enum PanelMode { OneCall, Options, Conference, Chat, Video, ScreenShare }

        /// <summary>
        /// One queued slide: what slides, whether it opens or closes, and the height in pixels it
        /// ends at. Slide queues these, and timerSliding's Tick handler reads them.
        /// </summary>
        class SlideRequest
        {
            readonly PanelMode mode; readonly bool expanding; readonly int target;
            public SlideRequest(PanelMode mode, bool expanding, int target) { this.mode = mode; this.expanding = expanding; this.target = target; }
            public PanelMode GetMode() { return mode; }
            public bool IsExpanding() { return expanding; }
            public int GetTargetHeight() { return target; }
        }

        /// <summary> a panel the controls slide open under the button row (video, screen share, options, conference) </summary>
        class SlidePanel : Panel
        {
            public int Page { get; private set; }
            public bool Running { get; private set; }
            public bool Sending { get; private set; }
            /// <summary>
            /// Never below one button row; a panel with MinimumSize.Height 0 gives 41.
            /// </summary>
            public int GetMinimumHeight() { return Math.Max(MinimumSize.Height, RowHeight); }
            public void SelectPage(int page) { Page = page; }
            /// <summary>
            /// Copies the child forms to a list before closing any, so the loop does not walk
            /// Controls while the closes change it.
            /// </summary>
            public void CloseDialogs() { foreach (Form f in Controls.OfType<Form>().ToList()) f.Close(); }
            public void Start() { Running = true; }
            public void Stop() { Running = false; }
            public void UpdateState(bool sending, bool running) { Sending = sending; Running = running; }
        }

        /// <summary>
        /// Guards slideQueue and isSliding between Slide and the slide timer's handling. A Mutex
        /// can be re-entered by the thread that holds it.
        /// </summary>
        readonly Mutex slideMutex = new Mutex();
        readonly Queue<SlideRequest> slideQueue = new Queue<SlideRequest>();
        SlideRequest currentSlide;
        WinTimer timerSliding;
        Panel panelHeader;
        SlidePanel oneCallPanel, optionsPanel, conferencePanel, videoPanel, screenSharePanel, transparentPanel;
        CallPanels.MessagePanel chatPanel { get { return pnlMessages; } }
        /// <summary>
        /// Step sizes and state for the slide piece. selectedPanelIndex starts at the "none" value
        /// used by SetButtonsState.
        /// </summary>
        int slideStep, oneCallSlideStep = 20, defaultSlideStep = 40, selectedPanelIndex = -5;
        bool skipStop, isSliding;
        IGarsaRoGlobalAccess core;
        List<Contact> callContacts = new List<Contact>();
        #endregion

        WebServiceAccess serviceAccess;
        AppCallInfo lastCall;
        /// <summary>
        /// recording is kept here from the record buttons and is not read from the call state.
        /// videoEnabled starts true, so the video buttons can show until SetVideoEnabled(false) is
        /// called.
        /// </summary>
        bool recording, videoEnabled = true, showChat;
        /// <summary>
        /// The one message pnlMessages shows now. UpdateChatMessage refreshes the panel only for a
        /// message with the same Id.
        /// </summary>
        ChatMessage shownMessage;

        public event LabelEditEventHandler PanelHeightChanged;
        /// <summary>
        /// HeightChanged and ControlsHeightChanged subscribe to PanelHeightChanged itself, so a
        /// handler added through any of the three names gets the same raise. The event argument's
        /// Item holds the new height.
        /// </summary>
        public event LabelEditEventHandler HeightChanged { add { PanelHeightChanged += value; } remove { PanelHeightChanged -= value; } }
        public event LabelEditEventHandler ControlsHeightChanged { add { PanelHeightChanged += value; } remove { PanelHeightChanged -= value; } }
        public event EventHandler VolumeClick;

        /// <summary>
        /// InitializeComponent must run first, because the designer's labels are then moved into
        /// panelHeader. The slide panels are added after the header. Calls is set and the
        /// sub-panels hidden before the first UpdateButtons, and the one-second callTimer keeps the
        /// buttons current from then on.
        /// </summary>
        public PanelCallControls()
        {
            InitializeComponent();
            // The header holds the whole button row, one RowHeight high and as wide as the
            // control. Its anchor and the Resize handler keep it full width.
            panelHeader = new Panel { Bounds = new Rectangle(0, 0, Width, RowHeight), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            panelHeader.Controls.AddRange(new Control[] { lblArrow, btnHangup, btnHangupPart, btnAudioPart, btnVideoPart, btnCallNew,
                btnMainChat, btnMainStartVideo, btnMainStopVideo, btnMainAtt, btnMainDialpad, btnMainRecord, btnMainRecordStop,
                btnMainMute, btnMainUnmute, btnMainHold, btnMainUnhold, btnMainVolume });
            Controls.Add(panelHeader);
            oneCallPanel = AddSlidePanel(); optionsPanel = AddSlidePanel(); conferencePanel = AddSlidePanel();
            videoPanel = AddSlidePanel(); screenSharePanel = AddSlidePanel(); transparentPanel = AddSlidePanel();
            conferencePanel.Height = 0;
            // timerSliding is owned by components, so Dispose disposes it together with the
            // designer's timers. Each 20 ms tick moves the queued slide along.
            timerSliding = new WinTimer(components) { Interval = 20 };
            timerSliding.Tick += timerSliding_Tick;
            callTimer.Interval = 1000;
            callTimer.Start();
            Calls = new Dictionary<string, AppCallInfo>();
            HideSubPanels();
            Height = RowHeight;
            UpdateButtons();
        }

        /// <summary>
        /// Adds a hidden slide panel across the full width. ArrangePanels later stacks the visible
        /// slide panels under the header.
        /// </summary>
        SlidePanel AddSlidePanel()
        {
            SlidePanel p = new SlidePanel { Visible = false, Width = Width, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Controls.Add(p);
            return p;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the timers created with it, timerSliding among them.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region the calls
        // all calls of the panel; the active (selected) ones, the held ones and the conference when the call window says
        public Dictionary<string, AppCallInfo> Calls { get; set; }
        /// <summary>
        /// Set by the call window and may stay null; Targets and btnMainUnhold_Click check for null
        /// and empty.
        /// </summary>
        public Dictionary<string, AppCallInfo> ActiveCalls { get; set; }
        public Dictionary<string, AppCallInfo> HeldCalls { get; set; }
        public Dictionary<string, AppCallInfo> ConferenceCalls { get; set; }
        public Dictionary<string, AppCallInfo> FirstPartyCalls { get; set; }
        public Dictionary<string, AppCallInfo> SecondPartyCalls { get; set; }
        public bool IsConferenceActive { get; set; }
        public bool HasAPartyOnHold { get; set; }
        public bool VolumeMuted { get; set; }

        /// <summary> the call that ended last (its "call again" button), null while calls run </summary>
        public AppCallInfo LastCall { get { return lastCall; } set { lastCall = value; UpdateButtons(); } }
        /// <summary>
        /// Its setter goes through LastCall, so setting it also refreshes the buttons.
        /// </summary>
        public AppCallInfo ActiveCallInfo { get { return lastCall; } set { LastCall = value; } }

        public void SetGlobalAccess(IGarsaRoGlobalAccess access) { core = access; }
        /// <summary>
        /// Property forms of SetGlobalAccess and SetServiceAccess; both store the same fields.
        /// </summary>
        public IGarsaRoGlobalAccess ILanmeniaIIAccess { set { core = value; } }
        public void SetServiceAccess(WebServiceAccess access) { serviceAccess = access; }
        public WebServiceAccess RennoZaComponentsAccess { set { serviceAccess = value; } }

        /// <summary> the parties of the calls; files and chat go to the selected ones </summary>
        public void SetContacts(List<Contact> all, List<Contact> selected) { callContacts = new List<Contact>(selected ?? all ?? new List<Contact>()); }
        /// <summary>
        /// The first parties come before the second ones, and a null list counts as empty.
        /// SetContacts, by contrast, keeps the selected contacts when given, else all of them.
        /// </summary>
        public void ChangeCaption(List<Contact> first, List<Contact> second) { callContacts = (first ?? new List<Contact>()).Concat(second ?? new List<Contact>()).ToList(); }
        public void clearContactAlternatives() { callContacts.Clear(); }

        /// <summary>
        /// A call counts as live when it has a state that has not ended; a null Calls gives no
        /// calls. ToList returns a copy, so the loops that call AppCenter do not walk Calls itself.
        /// </summary>
        IEnumerable<AppCallInfo> LiveCalls()
        {
            return (Calls ?? new Dictionary<string, AppCallInfo>()).Values.Where(c => c.currState != null && !c.currState.IsEnded).ToList();
        }

        /// <summary>
        /// Only an incoming call that is not yet confirmed rings; an outgoing call being set up
        /// does not. currState is never null here, because LiveCalls filters out such calls.
        /// </summary>
        static bool Ringing(AppCallInfo c) { return c.currState.IsIncoming && !c.currState.IsConfirmed; }

        /// <summary> the calls the buttons act on: the active (selected) calls, else the calls not on hold, else all </summary>
        List<AppCallInfo> Targets()
        {
            // With ActiveCalls {A} and live calls A and B, only A is returned. If no live call is
            // in ActiveCalls, the live calls not on local hold are returned. If every live call is
            // held (for example B and C both held), all of them are returned.
            List<AppCallInfo> live = LiveCalls().ToList();
            if (ActiveCalls != null && ActiveCalls.Count > 0 && live.Any(c => ActiveCalls.ContainsKey(c.call_id)))
                return live.Where(c => ActiveCalls.ContainsKey(c.call_id)).ToList();
            List<AppCallInfo> notHeld = live.Where(c => !c.currState.IsLocalHold).ToList();
            return notHeld.Count > 0 ? notHeld : live;
        }

        /// <summary>
        /// Confirmed calls, not on local hold, among the targets. When Targets falls back to an
        /// all-held list, this is empty, so hold, record, start video and DTMF do nothing.
        /// </summary>
        List<AppCallInfo> Talking() { return Targets().Where(c => c.currState.IsConfirmed && !c.currState.IsLocalHold).ToList(); }

        /// <summary> shows the buttons that the calls' states allow </summary>
        public void UpdateButtons()
        {
            // The designer's buttons do not exist yet, so there is nothing to show.
            if (btnHangup == null) return;
            List<AppCallInfo> live = LiveCalls().ToList(), confirmed = live.Where(c => c.currState.IsConfirmed).ToList();
            bool ringing = live.Any(Ringing), inCall = confirmed.Count > 0;
            // && binds tighter than ||. With HasAPartyOnHold set and no confirmed call, allHeld is
            // true, but inCall is false, so the hold pair shows "unhold" disabled.
            bool allHeld = inCall && confirmed.All(c => c.currState.IsLocalHold) || HasAPartyOnHold && !confirmed.Any(c => !c.currState.IsLocalHold);
            bool muted = inCall && confirmed.All(c => c.currState.IsMute);
            bool video = confirmed.Any(c => c.currState.HasLocalVideo);
            // While any live call rings, the separate answer and reject buttons take the place of
            // hang up.
            btnHangup.Visible = live.Count > 0 && !ringing;
            btnAudioPart.Visible = btnHangupPart.Visible = ringing;
            btnVideoPart.Visible = ringing && videoEnabled;
            // Fixed places in the header row: audio answer, video answer and reject sit 40 px
            // apart, and "call again" sits at 108.
            btnAudioPart.Location = new Point(88, 3); btnVideoPart.Location = new Point(128, 3); btnHangupPart.Location = new Point(168, 3);
            btnCallNew.Location = new Point(108, 3);
            // "Call again" shows only when no call is live and an ended call is remembered.
            btnCallNew.Visible = live.Count == 0 && lastCall != null;
            Pair(btnMainHold, btnMainUnhold, !allHeld, inCall);
            Pair(btnMainMute, btnMainUnmute, !muted, inCall);
            Pair(btnMainRecord, btnMainRecordStop, !recording, inCall);
            Pair(btnMainStartVideo, btnMainStopVideo, !video, inCall && videoEnabled);
            btnMainChat.Enabled = btnMainAtt.Enabled = btnMainDialpad.Enabled = inCall;
            // When the calls are gone and a panel is still open, tmHide starts only if it is not
            // already running. tmHide_Tick checks again before closing anything.
            if (live.Count == 0 && Height > RowHeight && !tmHide.Enabled)
                tmHide.Start();
        }

        // one of two buttons in the first one's place
        static void Pair(LabelControl first, LabelControl second, bool showFirst, bool enabled)
        {
            // Both buttons move to the first one's left edge at the top of the row, so the pair
            // takes one spot; the second button follows the first one's X.
            second.Location = first.Location = new Point(first.Left, 0);
            first.Visible = showFirst;
            second.Visible = !showFirst;
            first.Enabled = second.Enabled = enabled;
        }

        public void UIUpdateView() { UpdateButtons(); }

        /// <summary> back to no call: sub-panels closed, one button row </summary>
        public void Reset()
        {
            // The field is cleared directly rather than through LastCall, and the UpdateButtons at
            // the end does the refresh.
            lastCall = null;
            recording = false;
            HideSubPanels();
            SetControlsHeight(RowHeight);
            UpdateButtons();
        }
        #endregion

        #region buttons
        private void btnHangup_Click(object sender, EventArgs e)
        {
            // This handler serves both hang-up buttons. The reject button ends only the ringing
            // calls; the main hang-up button ends the target calls.
            List<AppCallInfo> targets = sender == btnHangupPart ? LiveCalls().Where(Ringing).ToList() : Targets();
            foreach (AppCallInfo c in targets)
                AppCenter.Instance.EndCall(c.call_id, null);
        }

        private void btnAudioPart_Click(object sender, EventArgs e) { Answer(false); }
        private void btnVideoPart_Click(object sender, EventArgs e) { Answer(true); }

        void Answer(bool withVideo)
        {
            // Every ringing call is answered, each with or without video as chosen.
            foreach (AppCallInfo c in LiveCalls().Where(Ringing))
                AppCenter.Instance.answerCall(c.call_id, withVideo);
        }

        private void btnMainHold_Click(object sender, EventArgs e)
        {
            // Only calls that are talking are put on hold.
            foreach (AppCallInfo c in Talking())
                AppCenter.Instance.CallHold(c.call_id);
        }

        private void btnMainUnhold_Click(object sender, EventArgs e)
        {
            // Without a selection, Targets prefers calls not on hold and would skip the held ones.
            // For example, with A talking and B held, Targets gives only A. So all live calls are
            // searched, and B is resumed.
            IEnumerable<AppCallInfo> calls = ActiveCalls != null && ActiveCalls.Count > 0 ? Targets() : LiveCalls();
            foreach (AppCallInfo c in calls.Where(c => c.currState.IsConfirmed && c.currState.IsLocalHold))
                AppCenter.Instance.CallUnHold(c.call_id);
        }

        private void btnMainMute_Click(object sender, EventArgs e) { Mute(true); }
        private void btnMainUnmute_Click(object sender, EventArgs e) { Mute(false); }

        void Mute(bool muted)
        {
            // Every confirmed live call is changed, not only the targets. The buttons read IsMute
            // from the call states, and callTimer shows a later change within a second.
            foreach (AppCallInfo c in LiveCalls().Where(c => c.currState.IsConfirmed))
                AppCenter.Instance.setMuteCaller(c.call_id, muted);
            UpdateButtons();
        }

        private void btnMainRecord_Click(object sender, EventArgs e)
        {
            // Recording starts on the first talking call only, with video when that call sends
            // local video. Stopping is sent to every live call.
            AppCallInfo c = Talking().FirstOrDefault();
            if (c == null) return;
            AppCenter.Instance.CallRecordStart(c.call_id, c.currState.HasLocalVideo);
            recording = true;
            UpdateButtons();
        }

        private void btnMainRecordStop_Click(object sender, EventArgs e)
        {
            foreach (AppCallInfo c in LiveCalls())
                AppCenter.Instance.CallRecordStop(c.call_id);
            recording = false;
            UpdateButtons();
        }

        private void btnMainStartVideo_Click(object sender, EventArgs e)
        {
            foreach (AppCallInfo c in Talking())
                AppCenter.Instance.requestStartVideo(c.call_id);
        }

        private void btnMainStopVideo_Click(object sender, EventArgs e)
        {
            // Stop goes to the targets, which can include held calls; start goes only to the
            // talking ones.
            foreach (AppCallInfo c in Targets())
                AppCenter.Instance.requestStopVideo(c.call_id);
        }

        /// <summary> calls the last call's party again </summary>
        private void btnCallNew_Click(object sender, EventArgs e)
        {
            // A remembered call without a remote address cannot be dialled again. Its entry and
            // contact are registered with AppCenter before the call is made.
            if (lastCall == null || string.IsNullOrEmpty(lastCall.remote_info)) return;
            AppCenter.Instance.addNewCallInitEntry(lastCall.remote_info, lastCall.contact);
            AppCenter.Instance.MakeCall(lastCall.remote_info, false);
        }

        /// <summary>
        /// The owner handles volume through VolumeClick; the panel does not change the volume
        /// itself.
        /// </summary>
        private void btnMainVolume_Click(object sender, EventArgs e) { if (VolumeClick != null) VolumeClick(this, e); }
        private void btnMainDialpad_Click(object sender, EventArgs e) { ToggleSubPanel(pnlDialpad); }
        private void btnMainChat_Click(object sender, EventArgs e) { ToggleSubPanel(pnlMessages); }
        private void btnMainAtt_Click(object sender, EventArgs e) { ToggleSubPanel(pnlAttachments); }

        /// <summary> a key of the key pad: its tone goes to the talking calls </summary>
        private void pnlDialpad_KeyPressed(object sender, DialpadEventArgs e)
        {
            // Star, hash and zero are mapped by name. Every other key maps by its enum value: a
            // value n from 1 to 9 gives the digit n. A value that gives no digit, '*' or '#' is
            // dropped by the next check.
            char tone = e.DpButton == enumDialpadButton.eDBast ? '*' : e.DpButton == enumDialpadButton.eDBhas ? '#'
                : e.DpButton == enumDialpadButton.eDBnum0 ? '0' : (char)('0' + (int)e.DpButton);
            if (!char.IsDigit(tone) && tone != '*' && tone != '#') return;
            foreach (AppCallInfo c in Talking())
                AppCenter.Instance.sendDTMF(c.call_id, tone);
        }

        /// <summary>
        /// Each attachment choice opens its own sub-panel in place of the attachment list.
        /// </summary>
        private void pnlAttachments_PhotoSelected(object sender, EventArgs e) { ToggleSubPanel(pnlAttPhoto); }
        private void pnlAttachments_VideoSelected(object sender, EventArgs e) { ToggleSubPanel(pnlAttVideo); }
        private void pnlAttachments_VoiceSelected(object sender, EventArgs e) { ToggleSubPanel(pnlAttVoice); }
        private void pnlAttachments_FileSelected(object sender, EventArgs e) { openFileDialog.ShowDialog(this); }
        /// <summary>
        /// The photo, video and voice panels pass what they produce to chatPanel_SendFile.
        /// </summary>
        private void pnlAttPhoto_PhotoAction(object sender, LabelEditEventArgs e) { chatPanel_SendFile(sender, e); }
        private void pnlAttVideo_VideoAction(object sender, LabelEditEventArgs e) { chatPanel_SendFile(sender, e); }
        private void pnlAttVoice_VoiceAction(object sender, LabelEditEventArgs e) { chatPanel_SendFile(sender, e); }

        /// <summary>
        /// Call states change outside the panel; this one-second refresh brings the buttons in
        /// line.
        /// </summary>
        private void callTimer_Tick(object sender, EventArgs e) { UpdateButtons(); }
        private void photoTimer_Tick(object sender, EventArgs e) { photoTimer.Stop(); }
        private void buttonControlKeysTimer_Tick(object sender, EventArgs e) { buttonControlKeysTimer.Stop(); }

        // the calls are over: the opened panels close
        private void tmHide_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once. A call may have started since it was
            // scheduled, so the panels close only if none is live.
            tmHide.Stop();
            if (!LiveCalls().Any())
            {
                HideSubPanels();
                SetControlsHeight(RowHeight);
            }
        }

        private void PanelCallControls_Resize(object sender, EventArgs e)
        {
            if (panelHeader != null)
                panelHeader.Width = Width;
        }
        #endregion

        #region sub-panels
        /// <summary>
        /// The six designer sub-panels. ToggleSubPanel hides them all before it opens one, so at
        /// most one is open at a time.
        /// </summary>
        IEnumerable<Control> SubPanels()
        {
            return new Control[] { pnlAttPhoto, pnlAttVideo, pnlAttVoice, pnlDialpad, pnlMessages, pnlAttachments };
        }

        void HideSubPanels()
        {
            foreach (Control c in SubPanels())
                c.Visible = false;
        }

        /// <summary> opens a panel under the button row (closing the others), or closes it when it is open </summary>
        public void ToggleSubPanel(Control panel)
        {
            // The state is read before HideSubPanels sets every panel invisible. A panel 120 high
            // that is closed opens, and the control grows to 161; a panel that is open closes, and
            // the control goes back to 41.
            bool open = !panel.Visible;
            HideSubPanels();
            int height = RowHeight;
            if (open)
            {
                // The panel is placed right under the button row, at full width, and brought in
                // front of the slide panels.
                panel.SetBounds(0, RowHeight, Width, panel.Height);
                panel.Visible = true;
                panel.BringToFront();
                height += panel.Height;
            }
            SetControlsHeight(height);
        }

        public bool IsSubPanelOpen(Control panel) { return panel.Visible; }

        void SetControlsHeight(int height)
        {
            // Nothing is raised when the height does not change, for example when Reset runs at 41
            // already.
            if (Height == height) return;
            Height = height;
            if (PanelHeightChanged != null)
                PanelHeightChanged(this, new LabelEditEventArgs(height));
        }

        /// <summary> the in-call chat slides open (or closed) under the button row </summary>
        public bool ShowChat
        {
            get { return showChat; }
            set
            {
                if (showChat == value) return;
                showChat = value;
                // With pnlMessages 30 high the control slides to 82 (41 plus the minimum of 41);
                // with 200 it slides to 241. Closing slides back to 41.
                Slide(PanelMode.Chat, value, value ? RowHeight + Math.Max(pnlMessages.Height, RowHeight) : RowHeight);
            }
        }

        void Slide(PanelMode mode, bool expanding, int targetHeight)
        {
            // The request is queued, and isSliding set, under the mutex. The timer is started
            // after the mutex is released.
            slideMutex.WaitOne();
            slideQueue.Enqueue(new SlideRequest(mode, expanding, targetHeight));
            isSliding = true;
            slideMutex.ReleaseMutex();
            timerSliding.Start();
        }

        void UpdateHeader()
        {
            panelHeader.Width = Width;
            // Keeps the button row in front of the slide panels that move under it.
            panelHeader.BringToFront();
        }

        // while a panel slides the buttons stay as they are; index: the panel shown (-5 none)
        void SetButtonsState(bool enabled, bool visible, int index)
        {
            selectedPanelIndex = index;
            // The header stays usable if either flag is set.
            panelHeader.Enabled = enabled || visible;
        }

        void ArrangePanels()
        {
            // Visible panels are stacked in the listed order from the header's bottom, and hidden
            // panels take no space. With the header ending at 41 and a visible conference panel
            // 100 high, the next visible panel starts at 141. chatPanel is pnlMessages, the same
            // panel ToggleSubPanel opens.
            int top = panelHeader.Bottom;
            foreach (Control p in new Control[] { conferencePanel, oneCallPanel, optionsPanel, chatPanel, videoPanel, screenSharePanel }.Where(p => p.Visible))
            {
                p.SetBounds(0, top, Width, p.Height);
                top = p.Bottom;
            }
        }

        void OnSlideComplete()
        {
            // isSliding stays true while more requests wait in the queue.
            isSliding = slideQueue.Count > 0;
            UpdateButtons();
        }

        // the media panels' own dialogs open with their panel
        void UpdateMediaDialogs(bool open)
        {
            // Only closing does anything here: the video and screen-share panels close their child
            // forms.
            if (!open)
                foreach (SlidePanel p in new[] { videoPanel, screenSharePanel })
                    p.CloseDialogs();
        }
        #endregion

        #region chat
        bool BelongsToCalls(ChatMessage m)
        {
            // A message belongs to a live call when its contact Id matches the call's contact, or
            // when its address is contained in the call's remote_info. A null message never
            // belongs.
            return m != null && LiveCalls().Any(c => c.contact != null && c.contact.Id == m.ContactID
                || !string.IsNullOrEmpty(m.Address) && c.remote_info != null && c.remote_info.Contains(m.Address));
        }

        void ShowMessage(ChatMessage m)
        {
            // pnlMessages shows one message at a time, so each call replaces the shown one; m must
            // not be null.
            shownMessage = m;
            pnlMessages.SetIsIncoming(m.Incoming);
            pnlMessages.SetContact(m.Contact);
            pnlMessages.SetDate(m.DateAdded);
            pnlMessages.SetText(m.MessageText);
        }

        /// <summary> a message of one of the calls' parties shows in the call's chat; false when it is not theirs </summary>
        public bool AddChatMessage(ChatMessage message, bool show)
        {
            if (!BelongsToCalls(message)) return false;
            ShowMessage(message);
            // The visibility check stops ToggleSubPanel from closing a chat that is already open.
            if (show && !pnlMessages.Visible) ToggleSubPanel(pnlMessages);
            return true;
        }

        /// <summary>
        /// Both show the message directly, without checking that it belongs to the calls.
        /// </summary>
        public void AddMessageInUIGUTS(ChatMessage message, double timeOffset) { ShowMessage(message); }
        public void createDummyCurrentChat(ChatMessage message) { ShowMessage(message); }
        /// <summary>
        /// The chat counts as active only while pnlMessages is open and the message belongs to a
        /// live call, and, with testFocus, only while the control holds focus.
        /// </summary>
        public bool CurrentChatIsActive(ChatMessage message, bool testFocus) { return pnlMessages.Visible && BelongsToCalls(message) && (!testFocus || ContainsFocus); }

        public void UpdateChatMessage(ChatMessage message)
        {
            // Only the message on show is refreshed; other messages are ignored.
            if (shownMessage != null && message != null && shownMessage.Id == message.Id) ShowMessage(message);
        }

        public void UpdateChatMessageProgress(ChatMessage message, double progress) { UpdateChatMessage(message); }

        /// <summary> the far end types: the arrow mark shows it </summary>
        public void UpdateComposing(string address, bool typing) { lblArrow.Visible = typing; }

        public void SetChatState(string callId, bool active)
        {
            // Only a call of this panel changes the chat. A null Calls changes nothing.
            if (Calls != null && Calls.ContainsKey(callId)) ShowChat = active;
        }
        #endregion

        #region video and volume
        /// <summary>
        /// The video buttons read this flag in UpdateButtons.
        /// </summary>
        public void SetVideoEnabled(bool enabled) { videoEnabled = enabled; UpdateButtons(); }
        public Control GetVideoControl() { return videoPanel.Visible ? videoPanel : null; }
        public Control GetVideoParent() { return GetVideoControl(); }
        /// <summary>
        /// The handle is given only while the video panel is visible and already has a handle;
        /// otherwise IntPtr.Zero is returned.
        /// </summary>
        public IntPtr GetPreviewHandle() { return videoPanel.Visible && videoPanel.IsHandleCreated ? videoPanel.Handle : IntPtr.Zero; }

        /// <summary>
        /// Only stored here; the buttons do not read it.
        /// </summary>
        public void SetMuted(bool muted) { VolumeMuted = muted; }

        /// <summary> the speaker volume of the talking call (0..100) </summary>
        public int GetVolume()
        {
            // The first talking target gives the volume; with no talking call the result is 100.
            AppCallInfo c = Talking().FirstOrDefault();
            return c != null ? c.currState.Volume : 100;
        }

        public int CurrentVol() { return GetVolume(); }
        #endregion
    }
}
