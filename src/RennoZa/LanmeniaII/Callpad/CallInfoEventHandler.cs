/*
 * A WinForms user control that shows one call as a square avatar tile with a name label under it
 * and a strip of call buttons that slides up over the avatar on hover. SetCallInfo stores the call
 * record and then works out a view type from the call's state. From that type it styles and places
 * the buttons, sets the name label and draws the avatar. Button and avatar clicks become
 * CallInfoEventArgs raised through the public call events, while raw mouse events are passed on
 * unchanged. A timer, steered by m_Move, moves the button strip between its hidden and shown
 * positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App.DataTypes;
using RennoZa.Common.Contacts;

namespace RennoZa.LanmeniaII.Callpad
{
    /// <summary>
    /// Signature for every call event of the control; the args built below carry the control's id,
    /// the call's call_id, the contact and a remote info string.
    /// </summary>
    public delegate void CallInfoEventHandler(object sender, CallInfoEventArgs callInfoEventArgs);
    internal class PanelCallHandler : UserControl
    {

        #region events

        /// <summary>
        /// These are passed on with the original sender, which may be the avatar panel, the name
        /// label or the control itself, since all three are wired to the same handlers.
        /// </summary>
        public event MouseEventHandler PanelMouseDown;
        public event MouseEventHandler PanelMouseUp;
        public event MouseEventHandler PanelMouseMove;
        public event EventHandler PanelMouseEnter;
        public event EventHandler PanelMouseLeave;

        /// <summary>
        /// Each call event fires only when a handler is attached, and all but CallAudioClick also
        /// need m_CallInfo to be set.
        /// </summary>
        public event CallInfoEventHandler CallAudioClick;
        public event CallInfoEventHandler CallVideoClick;
        public event CallInfoEventHandler HangupClick;
        public event CallInfoEventHandler HoldClick;
        public event CallInfoEventHandler UnholdClick;
        public event CallInfoEventHandler PanelClick;

        #endregion

        #region Constructors

        public PanelCallHandler()
        {
            InitializeComponent();
            Width = 100;
            Height = 120;
            // Puts the strip's top at the avatar panel's height, so it starts hidden below the
            // avatar; tmrAnimation_Tick treats Top == pnlAvatarBck.Height as fully hidden.
            pnlButtonsBck.Top = pnlAvatarBck.Height;
        }

        public PanelCallHandler(int callInfoId, AppCallInfo callInfo)
            : this()
        {
            SetCallInfo(callInfoId, callInfo);
        }

        #endregion

        #region public methods

        /// <summary>
        /// The order matters: SetViewStyle reads the view type that SetCallInfoViewType has just
        /// set, and SetAvatar reads the m_Contact assigned here. A null callInfo throws when
        /// .contact is read.
        /// </summary>
        public void SetCallInfo(int callInfoId, AppCallInfo callInfo)
        {
            m_CallInfoId = callInfoId;
            m_CallInfo = callInfo;
            m_Contact = m_CallInfo.contact;
            m_RemoteInfo = m_CallInfo.remote_info;

            SetCallInfoViewType();
            SetViewStyle();
            SetButtonVisibility();
            SetAvatar();
        }

        #endregion

        #region properties

        // ReSharper disable InconsistentNaming

        public int CallInfoId { get { return m_CallInfoId; } set { m_CallInfoId = value; } }

        /// <summary>
        /// The setter updates the view type, style and name label, but it does not refresh
        /// m_Contact, m_RemoteInfo or the avatar, which keep the values from the last SetCallInfo.
        /// </summary>
        public AppCallInfo CallInfo
        {
            get { return m_CallInfo; }
            set
            {
                m_CallInfo = value;
                SetCallInfoViewType();
                SetViewStyle();
                SetButtonVisibility();
            }
        }

        public string RemoteInfo { get { return m_RemoteInfo; } set { m_RemoteInfo = value; } }

        /// <summary>
        /// Setting this restyles the control without looking at the call; the next CallInfo set or
        /// SetCallInfo call works the type out again and overwrites it.
        /// </summary>
        public ECallInfoViewType CallInfoViewType
        {
            get { return m_CallInfoViewType; }
            set
            {
                m_CallInfoViewType = value;
                SetViewStyle();
            }
        }

        #endregion

        protected void SetAvatar()
        {
            // The avatar is a square 4 px narrower than the panel: with the 96-px panel it is 92 x
            // 92.
            m_AvatarBitmap = GetAvatarForUser(m_Contact, pnlAvatarBck.Width - 4, pnlAvatarBck.Width - 4);
            pnlAvatarBck.ContentImage = m_AvatarBitmap;
        }

        /// <summary>
        /// Reads m_Contact. It scales the full avatar to width x height, and falls back to the
        /// default avatar resource when there is no contact, no full avatar, or the image has zero
        /// width or height.
        /// </summary>
        protected Bitmap GetAvatarForUser(Contact contact, int width, int height)
        {
            Bitmap b;
            if (m_Contact != null && m_Contact.AvatarFull != null)
            {
                double imgWidth = m_Contact.AvatarFull.Width;
                double imgHeight = m_Contact.AvatarFull.Height;
                if (imgWidth > 0 && imgHeight > 0)
                {
                    b = new Bitmap(m_Contact.AvatarFull, new Size(width, height));
                }
                else
                {
                    b = new Bitmap(global::ApplicationSkins.Properties.Resources.UserDefaultAvatar, new Size(width, height));
                }
            }
            else
            {
                b = new Bitmap(global::ApplicationSkins.Properties.Resources.UserDefaultAvatar, new Size(width, height));
            }
            return b;
        }

        #region properties

        /// <summary>
        /// Gets the call id.
        /// </summary>
        /// <value>The call id.</value>
        public int CallId { get { return (m_CallInfo != null) ? m_CallInfo.id : -1; } }

        /// <summary>
        /// Gets the SIP call id.
        /// </summary>
        /// <value>The SIP call id.</value>
        public string EditCallId
        {
            // An empty string stands for "no call".
            get { return (m_CallInfo != null) ? m_CallInfo.call_id : ""; }
        }

        /// <summary>
        /// While the text is over 10 characters, the label is wider than the control and the
        /// control is over 50 px wide, each pass drops 5 characters and adds "...", a net loss of
        /// 2. A 20-character name goes 18, 16, 14, 12, 10 unless it fits earlier.
        /// </summary>
        public void SetNameLabel(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                lblUsername.Text = "";
                return;
            }

            string tooltip = str;
            lblUsername.Text = tooltip;
            while (tooltip.Length > 10 && (lblUsername.Width > Width && Width > 50))
            {
                if (lblUsername.Width > Width)
                {
                    tooltip = tooltip.Substring(0, tooltip.Length - 5) + "...";
                }
                lblUsername.Text = tooltip;
            }

            // Centres the label: in a 100-px control, an 80-px label gets Left 10.
            lblUsername.Left = (Width - lblUsername.Width) / 2;
        }

        /// <summary>
        /// Needs m_CallInfo and its currState to be set. A confirmed call is ActiveHold when held
        /// locally and Active otherwise. An unconfirmed call offered by the remote side is
        /// IncomingVideo when it has remote video and IncomingAudio otherwise. Anything else is
        /// Outgoing.
        /// </summary>
        public void SetCallInfoViewType()
        {
            if (m_CallInfo.currState.IsConfirmed)
            {
                if (m_CallInfo.currState.IsLocalHold)
                    m_CallInfoViewType = ECallInfoViewType.ActiveHold;
                else
                    m_CallInfoViewType = ECallInfoViewType.Active;
            }
            else
            {
                //is this an incoming / incoming video?
                if (m_CallInfo.rem_offerer)
                {
                    if (m_CallInfo.currState.HasRemoteVideo)
                        m_CallInfoViewType = ECallInfoViewType.IncomingVideo;
                    else
                        m_CallInfoViewType = ECallInfoViewType.IncomingAudio;
                }
                else
                {
                    m_CallInfoViewType = ECallInfoViewType.Outgoing;
                }
            }
        }

        public void SetViewStyle()
        {
            if (m_CallInfoViewType == ECallInfoViewType.Active ||
                m_CallInfoViewType == ECallInfoViewType.ActiveHold)
            {
                BackColor = Color.FromArgb(134, 134, 134);
                lblUsername.ForeColor = Color.White;
            }
            else
            {
                BackColor = Color.FromArgb(134, 134, 134);
                lblUsername.ForeColor = Color.White;
            }

            //section dependant on view style
            btnHangup.Visible = true;
            // Visible buttons per type: Active shows hangup and hold, ActiveHold shows hangup and
            // unhold, IncomingAudio shows audio and hangup, IncomingVideo shows audio, video and
            // hangup, and Outgoing shows only the big hangup over the avatar.
            btnCallAudio.Visible = m_CallInfoViewType == ECallInfoViewType.IncomingAudio || m_CallInfoViewType == ECallInfoViewType.IncomingVideo;
            btnCallVideo.Visible = m_CallInfoViewType == ECallInfoViewType.IncomingVideo;
            btnHold.Visible = m_CallInfoViewType == ECallInfoViewType.Active;
            btnUnhold.Visible = m_CallInfoViewType == ECallInfoViewType.ActiveHold;
            btnHangup.Visible = (m_CallInfoViewType != ECallInfoViewType.Outgoing);
            btnHangupBig.Visible = m_CallInfoViewType == ECallInfoViewType.Outgoing;

            // hc is half the control width, 50 at width 100. Two-button layouts end the left
            // button at hc and start the right one there, so 24-px buttons span 26..50 and 50..74.
            int hc = Width / 2;
            switch (m_CallInfoViewType)
            {
                case ECallInfoViewType.Active:
                    btnHangup.Location = new Point(hc - btnHangup.Width, 0);
                    btnHold.Location = new Point(hc, 0);
                    break;
                case ECallInfoViewType.ActiveHold:
                    btnHangup.Location = new Point(hc - btnHangup.Width, 0);
                    btnUnhold.Location = new Point(hc, 0);
                    break;
                case ECallInfoViewType.IncomingAudio:
                    btnCallAudio.Location = new Point(hc - btnCallAudio.Width, 0);
                    btnHangup.Location = new Point(hc, 0);
                    break;
                case ECallInfoViewType.IncomingVideo:
                    // The audio button is centred and its neighbours are placed around it: with
                    // 24-px buttons, audio at 38, hangup at 14 and video at 62.
                    btnCallAudio.Location = new Point(hc - btnCallAudio.Width / 2, 0);
                    btnHangup.Location = new Point(btnCallAudio.Left - btnHangup.Width, 0);
                    btnCallVideo.Location = new Point(btnCallAudio.Left + btnCallAudio.Width, 0);
                    break;
                case ECallInfoViewType.Outgoing:
                    // The big hangup keeps its designer position of (33,33) inside the avatar
                    // panel.
                    break;
            }
        }

        /// <summary>
        /// Sets only the name label. It uses DisplayName, then Username, and otherwise the kv6
        /// resource string, also used when there is no contact.
        /// </summary>
        public void SetButtonVisibility()
        {
            if (m_CallInfo.contact != null)
            {
                if (!string.IsNullOrEmpty(m_CallInfo.contact.DisplayName))
                {
                    SetNameLabel(m_CallInfo.contact.DisplayName);
                }
                else if (!string.IsNullOrEmpty(m_CallInfo.contact.Username))
                {
                    SetNameLabel(m_CallInfo.contact.Username);
                }
                else
                {
                    SetNameLabel(Properties.Resources.kv6);
                }
            }
            else
            {
                SetNameLabel(Properties.Resources.kv6);
            }
        }

        #endregion

        #region Eventhandlers


        /// <summary>
        /// The only handler that fires without call info; it then sends an empty call_id and
        /// m_RemoteInfo in place of "".
        /// </summary>
        public virtual void btnCallAudio_Click(object sender, EventArgs e)
        {
            if (CallAudioClick != null)
            {
                CallInfoEventArgs callInfoEventArgs;
                if (m_CallInfo != null)
                {
                    callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                }
                else
                {
                    callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, "", m_Contact, m_RemoteInfo);
                }
                CallAudioClick(this, callInfoEventArgs);
            }
        }

        public virtual void btnCallVideo_Click(object sender, EventArgs e)
        {
            if (CallVideoClick != null && m_CallInfo != null)
            {
                CallInfoEventArgs callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                CallVideoClick(this, callInfoEventArgs);
            }
        }

        /// <summary>
        /// btnHangupBig is wired to this handler as well, so both hangup buttons raise HangupClick.
        /// </summary>
        public virtual void btnHangup_Click(object sender, EventArgs e)
        {
            if (HangupClick != null && m_CallInfo != null)
            {
                CallInfoEventArgs callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                HangupClick(this, callInfoEventArgs);
            }
        }

        private void btnHold_Click(object sender, EventArgs e)
        {
            if (HoldClick != null && m_CallInfo != null)
            {
                CallInfoEventArgs callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                HoldClick(this, callInfoEventArgs);
            }
        }

        private void btnUnhold_Click(object sender, EventArgs e)
        {
            if (UnholdClick != null && m_CallInfo != null)
            {
                CallInfoEventArgs callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                UnholdClick(this, callInfoEventArgs);
            }
        }

        /// <summary>
        /// The name label and the control itself are also wired here, so a click anywhere outside
        /// the buttons raises PanelClick.
        /// </summary>
        private void pnlAvatarBck_Click(object sender, EventArgs e)
        {
            if (PanelClick != null && m_CallInfo != null)
            {
                CallInfoEventArgs callInfoEventArgs = new CallInfoEventArgs(m_CallInfoId, m_CallInfo.call_id, m_Contact, "");
                PanelClick(this, callInfoEventArgs);
            }
        }

        private void pnlAvatarBck_MouseEnter(object sender, EventArgs e)
        {
            // Asks the timer to slide the strip up.
            m_Move = true;
            tmrAnimation.Start();
            if (PanelMouseEnter != null)
            {
                PanelMouseEnter(sender, e);
            }
        }

        private void pnlAvatarBck_MouseDown(object sender, MouseEventArgs e)
        {
            if (PanelMouseDown != null)
            {
                PanelMouseDown(sender, e);
            }
        }

        private void pnlAvatarBck_MouseUp(object sender, MouseEventArgs e)
        {
            if (PanelMouseUp != null)
            {
                PanelMouseUp(sender, e);
            }
        }

        private void pnlAvatarBck_MouseLeave(object sender, EventArgs e)
        {
            // When the pointer moves onto the strip, which is a child of the avatar panel, this
            // leave handler runs and the strip's enter handler then sets m_Move back to true.
            m_Move = false;
            tmrAnimation.Start();
            if (PanelMouseLeave != null)
            {
                PanelMouseLeave(sender, e);
            }
        }

        private void pnlAvatarBck_MouseMove(object sender, MouseEventArgs e)
        {
            if (PanelMouseMove != null)
            {
                PanelMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Each 32 ms tick moves the strip by m_AnimationInterval (4 px). Shown is Top 70 (96 - 26)
        /// and hidden is Top 96, so each way takes 7 ticks: 96, 92, ..., 72, then clamps to 70. In
        /// the Outgoing view the timer stops at once and the strip stays where it is.
        /// </summary>
        private void tmrAnimation_Tick(object sender, EventArgs e)
        {
            if (m_CallInfoViewType == ECallInfoViewType.Outgoing)
            {
                tmrAnimation.Stop();
                return;
            }
            if (m_Move)
            {
                pnlButtonsBck.Top = Math.Max(pnlButtonsBck.Top - m_AnimationInterval, pnlAvatarBck.Height - pnlButtonsBck.Height);
                if (pnlButtonsBck.Top + pnlButtonsBck.Height == pnlAvatarBck.Height)
                {
                    tmrAnimation.Stop();
                }
            }
            else
            {
                // Going down: 70, 74, ..., 94, then Math.Min clamps to 96 and the timer stops.
                pnlButtonsBck.Top = Math.Min(pnlButtonsBck.Top + m_AnimationInterval, pnlAvatarBck.Height);
                if (pnlButtonsBck.Top == pnlAvatarBck.Height)
                {
                    tmrAnimation.Stop();
                }
            }
        }

        /// <summary>
        /// The strip and each small button share these handlers, so the strip stays up while the
        /// pointer is over any of them.
        /// </summary>
        private void pnlButtonsBck_MouseEnter(object sender, EventArgs e)
        {
            m_Move = true;
            tmrAnimation.Start();
        }

        private void pnlButtonsBck_MouseLeave(object sender, EventArgs e)
        {
            m_Move = false;
            tmrAnimation.Start();
        }

        #endregion

        #region default dispose of components

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds tmrAnimation, which was created with that container, so the timer
            // is disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Protected fields

        /// <summary>
        /// Taken from the call in SetCallInfo; used for the avatar and for every event's args.
        /// </summary>
        private Contact m_Contact = null;
        /// <summary>
        /// Drives the button visibility, the layout and whether the timer animates at all.
        /// </summary>
        private ECallInfoViewType m_CallInfoViewType;

        #region private fields


        private int m_CallInfoId;

        #endregion

        private AppCallInfo m_CallInfo;
        /// <summary>
        /// Sent only by the audio click, and only when there is no call info.
        /// </summary>
        private string m_RemoteInfo;

        /// <summary>
        /// Holds the bitmap last given to the avatar panel; replaced on each SetAvatar.
        /// </summary>
        private Bitmap m_AvatarBitmap;

        #endregion

        #region Components

        /// <summary>
        /// The direction target for tmrAnimation_Tick: true slides the strip up, false slides it
        /// down.
        /// </summary>
        private bool m_Move = false;

        #endregion

        #region Child controls

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl btnCallVideo;

        private DevExpress.XtraEditors.LabelControl btnHangup;

        private DevExpress.XtraEditors.LabelControl btnCallAudio;

        private DevExpress.XtraEditors.LabelControl btnHold;

        private DevExpress.XtraEditors.LabelControl lblUsername;

        /// <summary>
        /// Holds the avatar as its ContentImage and contains both pnlButtonsBck and btnHangupBig.
        /// </summary>
        private PanelControl pnlAvatarBck;

        private DevExpress.XtraEditors.LabelControl btnUnhold;

        private DevExpress.XtraEditors.LabelControl btnHangupBig;

        private PanelControl pnlButtonsBck;

        #endregion

        #region animation settings

        public int m_HoverPosition = 25;

        public int m_AnimationStep = 5;

        /// <summary>
        /// Pixels moved per timer tick, not the timer period, which is set in InitializeComponent.
        /// </summary>
        private int m_AnimationInterval = 4;

        #endregion

        #region other

        /// <summary>
        /// Started by every enter and leave handler and stopped by itself once the strip reaches
        /// the end position.
        /// </summary>
        private Timer tmrAnimation;

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblUsername = new DevExpress.XtraEditors.LabelControl();
            pnlAvatarBck = new DevExpress.XtraEditors.PanelControl();
            pnlButtonsBck = new DevExpress.XtraEditors.PanelControl();
            btnUnhold = new DevExpress.XtraEditors.LabelControl();
            btnHold = new DevExpress.XtraEditors.LabelControl();
            btnCallVideo = new DevExpress.XtraEditors.LabelControl();
            btnCallAudio = new DevExpress.XtraEditors.LabelControl();
            btnHangup = new DevExpress.XtraEditors.LabelControl();
            btnHangupBig = new DevExpress.XtraEditors.LabelControl();
            tmrAnimation = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(pnlAvatarBck)).BeginInit();
            pnlAvatarBck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlButtonsBck)).BeginInit();
            pnlButtonsBck.SuspendLayout();
            SuspendLayout();
            // 
            // lblUsername
            // 
            lblUsername.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)238));
            lblUsername.Appearance.ForeColor = System.Drawing.Color.White;
            lblUsername.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblUsername.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblUsername.AutoEllipsis = true;
            lblUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblUsername.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblUsername.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            lblUsername.Location = new System.Drawing.Point(0, 100);
            lblUsername.MaximumSize = new System.Drawing.Size(100, 19);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(100, 19);
            lblUsername.TabIndex = 14;
            lblUsername.Text = "Username";
            lblUsername.Click += new System.EventHandler(pnlAvatarBck_Click);
            lblUsername.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseDown);
            lblUsername.MouseEnter += new System.EventHandler(pnlAvatarBck_MouseEnter);
            lblUsername.MouseLeave += new System.EventHandler(pnlAvatarBck_MouseLeave);
            lblUsername.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseMove);
            lblUsername.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseUp);
            // 
            // pnlAvatarBck
            // 
            pnlAvatarBck.Appearance.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            pnlAvatarBck.Appearance.Options.UseBackColor = true;
            pnlAvatarBck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlAvatarBck.Controls.Add(pnlButtonsBck);
            pnlAvatarBck.Controls.Add(btnHangupBig);
            pnlAvatarBck.Location = new System.Drawing.Point(2, 2);
            pnlAvatarBck.Name = "pnlAvatarBck";
            pnlAvatarBck.Size = new System.Drawing.Size(96, 96);
            pnlAvatarBck.TabIndex = 22;
            pnlAvatarBck.Click += new System.EventHandler(pnlAvatarBck_Click);
            pnlAvatarBck.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseDown);
            pnlAvatarBck.MouseEnter += new System.EventHandler(pnlAvatarBck_MouseEnter);
            pnlAvatarBck.MouseLeave += new System.EventHandler(pnlAvatarBck_MouseLeave);
            pnlAvatarBck.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseMove);
            pnlAvatarBck.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseUp);
            // 
            // pnlButtonsBck
            // 
            pnlButtonsBck.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(18)))));
            pnlButtonsBck.Appearance.Options.UseBackColor = true;
            pnlButtonsBck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlButtonsBck.Controls.Add(btnUnhold);
            pnlButtonsBck.Controls.Add(btnHold);
            pnlButtonsBck.Controls.Add(btnCallVideo);
            pnlButtonsBck.Controls.Add(btnCallAudio);
            pnlButtonsBck.Controls.Add(btnHangup);
            pnlButtonsBck.Location = new System.Drawing.Point(0, 70);
            pnlButtonsBck.Name = "pnlButtonsBck";
            pnlButtonsBck.Size = new System.Drawing.Size(96, 26);
            pnlButtonsBck.TabIndex = 21;
            pnlButtonsBck.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            pnlButtonsBck.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnUnhold
            // 
            btnUnhold.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.UnholdHover;
            btnUnhold.Appearance.Image = global::ApplicationSkins.Properties.Resources.Unhold;
            btnUnhold.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.UnholdPressed;
            btnUnhold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnUnhold.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnUnhold.Location = new System.Drawing.Point(71, 0);
            btnUnhold.Margin = new System.Windows.Forms.Padding(0);
            btnUnhold.Name = "btnUnhold";
            btnUnhold.Size = new System.Drawing.Size(24, 24);
            btnUnhold.TabIndex = 20;
            btnUnhold.Click += new System.EventHandler(btnUnhold_Click);
            btnUnhold.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            btnUnhold.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnHold
            // 
            btnHold.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.HoldHover;
            btnHold.Appearance.Image = global::ApplicationSkins.Properties.Resources.Hold;
            btnHold.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.HoldPressed;
            btnHold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnHold.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnHold.Location = new System.Drawing.Point(51, 0);
            btnHold.Margin = new System.Windows.Forms.Padding(0);
            btnHold.Name = "btnHold";
            btnHold.Size = new System.Drawing.Size(24, 24);
            btnHold.TabIndex = 20;
            btnHold.Click += new System.EventHandler(btnHold_Click);
            btnHold.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            btnHold.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnCallVideo
            // 
            btnCallVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnCallVideo.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.CallVideoHover;
            btnCallVideo.Appearance.Image = global::ApplicationSkins.Properties.Resources.CallVideo;
            btnCallVideo.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.CallVideoPressed;
            btnCallVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnCallVideo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnCallVideo.Location = new System.Drawing.Point(36, 0);
            btnCallVideo.Margin = new System.Windows.Forms.Padding(0);
            btnCallVideo.Name = "btnCallVideo";
            btnCallVideo.Size = new System.Drawing.Size(24, 24);
            btnCallVideo.TabIndex = 16;
            btnCallVideo.Click += new System.EventHandler(btnCallVideo_Click);
            btnCallVideo.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            btnCallVideo.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnCallAudio
            // 
            btnCallAudio.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.CallAudioHover;
            btnCallAudio.Appearance.Image = global::ApplicationSkins.Properties.Resources.CallAudio;
            btnCallAudio.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.CallAudioPressed;
            btnCallAudio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnCallAudio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnCallAudio.Location = new System.Drawing.Point(19, 0);
            btnCallAudio.Margin = new System.Windows.Forms.Padding(0);
            btnCallAudio.Name = "btnCallAudio";
            btnCallAudio.Size = new System.Drawing.Size(24, 24);
            btnCallAudio.TabIndex = 19;
            btnCallAudio.Click += new System.EventHandler(btnCallAudio_Click);
            btnCallAudio.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            btnCallAudio.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnHangup
            // 
            btnHangup.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.HangupHover;
            btnHangup.Appearance.Image = global::ApplicationSkins.Properties.Resources.Hangup;
            btnHangup.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.HangupPressed;
            btnHangup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnHangup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnHangup.Location = new System.Drawing.Point(0, 0);
            btnHangup.Margin = new System.Windows.Forms.Padding(0);
            btnHangup.Name = "btnHangup";
            btnHangup.Size = new System.Drawing.Size(24, 24);
            btnHangup.TabIndex = 20;
            btnHangup.Click += new System.EventHandler(btnHangup_Click);
            btnHangup.MouseEnter += new System.EventHandler(pnlButtonsBck_MouseEnter);
            btnHangup.MouseLeave += new System.EventHandler(pnlButtonsBck_MouseLeave);
            // 
            // btnHangupBig
            // 
            btnHangupBig.Appearance.HoverImage = global::ApplicationSkins.Properties.Resources.HangupBigHover;
            btnHangupBig.Appearance.Image = global::ApplicationSkins.Properties.Resources.HangupBig;
            btnHangupBig.Appearance.PressedImage = global::ApplicationSkins.Properties.Resources.HangupBigPressed;
            btnHangupBig.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnHangupBig.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnHangupBig.Location = new System.Drawing.Point(33, 33);
            btnHangupBig.Margin = new System.Windows.Forms.Padding(0);
            btnHangupBig.Name = "btnHangupBig";
            btnHangupBig.Size = new System.Drawing.Size(30, 30);
            btnHangupBig.TabIndex = 20;
            btnHangupBig.Click += new System.EventHandler(btnHangup_Click);
            // 
            // tmrAnimation
            // 
            tmrAnimation.Interval = 32;
            tmrAnimation.Tick += new System.EventHandler(tmrAnimation_Tick);
            // 
            // PanelCallHandler
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(pnlAvatarBck);
            Controls.Add(lblUsername);
            DoubleBuffered = true;
            Name = "PanelCallHandler";
            Size = new System.Drawing.Size(100, 120);
            Click += new System.EventHandler(pnlAvatarBck_Click);
            MouseDown += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseDown);
            MouseEnter += new System.EventHandler(pnlAvatarBck_MouseEnter);
            MouseLeave += new System.EventHandler(pnlAvatarBck_MouseLeave);
            MouseMove += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseMove);
            MouseUp += new System.Windows.Forms.MouseEventHandler(pnlAvatarBck_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(pnlAvatarBck)).EndInit();
            pnlAvatarBck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlButtonsBck)).EndInit();
            pnlButtonsBck.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
