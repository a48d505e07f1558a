/*
 * Shows one or more calls in a single window. It keeps the calls in a dictionary keyed by call id
 * and, after each change, sorts them into connected, other and conference groups that it shares
 * with the call controls panel. updateCallInfo is the main entry point: it merges new call state
 * into the stored call, drops disconnected calls and shows their SIP status, then rescanCalls
 * rebuilds the groups, contact views, caption, timer and cost label. ConnectVideo and
 * DisconnectVideo add and remove video handles on the conference video panel, switching the main
 * area between remote video and a contact picture. A one-second timer drives the duration label
 * and a status text that stays for four ticks, and the custom title bar and top border move and
 * resize the form by tracking the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Callpad;
using RennoZa.LanmeniaII.Properties;
using RennoZa.App;
using RennoZa.App.Enums;
using RennoZa.App.DataTypes;
using RennoZa.DraneVex.Video;
using RennoZa.DraneVex.Video.DataTypes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.Components;
using RennoZa.Common.Chat;

namespace RennoZa.LanmeniaII.CallWindow
{
    internal partial class FormOneCall : RibbonForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl pnlMain;
        private CallControlsPanel pnlCallControls;
        private PanelControl pnlTop;
        private VolumePanel pnlVolume;
        private PanelVideoConf pnlConfVideo;
        private LabelControl lblTimer;
        private TitleBarPanel formTitleBar;
        private LabelControl btnFormMinimize;
        private LabelControl btnFormRestore;
        private LabelControl btnFormMaximize;
        private LabelControl btnFormClose;
        private LabelControl btnFormIcon;
        private LabelControl lblFormCaption;
        private LabelControl btnAttach;
        private LabelControl lblCost;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the form. Its
        /// 1000 ms interval makes one tick one second for the duration label and for the temporary
        /// status countdown.
        /// </summary>
        private System.Windows.Forms.Timer timer_Statistics;
        private TitleBarPanel formTopBorder;
        private AskVideoPanel pnlAskVideo;

        /// <summary>
        /// AppCenter singleton, taken in the constructor. It supplies the conference table,
        /// switches calls, sets call volume and starts video.
        /// </summary>
        private AppCenter appWrap;
        /// <summary>
        /// The bitmap shown as pnlMain's content image whenever remote video is not shown.
        /// updatepnlScreen restores it from here.
        /// </summary>
        private Bitmap contactPicture;
        /// <summary>
        /// One view per call id. Key "-2" holds detachedInConf while no live call views remain.
        /// </summary>
        public Dictionary<string, ICallContactView> callContactViews;
        /// <summary>
        /// Keeps the calls of the last disconnected party, so the window can still show that
        /// contact and HandleOneCall can recognise a new call to the same contact.
        /// </summary>
        private ContactAlternativeView detachedInConf;
        /// <summary>
        /// The constructor assigns these same dictionary instances to pnlCallControls. rescanCalls
        /// clears and refills them in place so the panel sees the new groups, so they must never be
        /// replaced with new objects.
        /// </summary>
        private Dictionary<string, AppCallInfo> pnlFirstPartyCalls;
        private Dictionary<string, AppCallInfo> pnlSecondPartyCalls;
        private Dictionary<string, AppCallInfo> pnlConferenceCalls;
        private Dictionary<string, AppCallInfo> pnlCalls;
        /// <summary>
        /// Handle of the local preview held by the form itself. A non-zero value makes
        /// GetVideoParent return the form instead of the controls panel.
        /// </summary>
        private IntPtr localPreview_ = IntPtr.Zero;
        /// <summary>
        /// When set, the close button calls this delegate instead of closing the form, leaving the
        /// close decision to the owner.
        /// </summary>
        public Action<FormOneCall> pxClsWantClose;
        protected ILanmeniaIIGlobalAccess globalAccess;
        protected IRennoZaComponentsAccess rennoZaComponentsAccess;

        /// <summary>
        /// Copy of the handle list from the last ConnectVideo or DisconnectVideo call. It is passed
        /// on to every add or remove call on the video panel.
        /// </summary>
        private List<IntPtr> vidList;

        /// <summary>
        /// Set by rescanCalls when any conference call is on local hold, then pushed to the
        /// controls panel by updateHoldAndAudioButtonsPositions.
        /// </summary>
        Boolean displayingHasAPartyOnHold = false;

        // for moving the form
        Boolean mf_move_mode = false;

        // for resizing the form
        Boolean mf_resize_mode = false;
        /// <summary>
        /// The start position, start cursor and start size are captured on mouse down and shared by
        /// the move handlers and the resize handlers. Each mouse move recomputes the form from
        /// these values plus the cursor delta, so errors do not pile up.
        /// </summary>
        Point mf_OldControlPos = new Point();
        Point mf_LastCursorPos = new Point();
        Size mf_OldControlSize = new Size();
        Size minimumSize_save = new Size();

        /// <summary>
        /// Height of the call controls panel. It is subtracted from pnlMain's height when sizing
        /// the video panel, and is updated through ControlsHeightChanged.
        /// </summary>
        int controlsHeight = 0;

        Boolean displayingHasVideo = false;
        /// <summary>
        /// Backing field for ShowRemoteParty. ConnectVideo and DisconnectVideo write it directly
        /// and then call updatepnlScreen themselves.
        /// </summary>
        Boolean showRemoteParty = false;

        // for display status "Call error n" for some time
        private Boolean tos = false;
        /// <summary>
        /// Counts timer ticks while the temporary status text (tos) is shown. The text is cleared
        /// when this count reaches tosMaxTimes.
        /// </summary>
        private int tosTimes = 0;

        /// <summary>
        /// The form's own record of the last state requested by the title bar buttons.
        /// updateCaptionPosition reads this field, not WindowState.
        /// </summary>
        private FormWindowState windowState;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used below. Docked controls are laid
        /// out in reverse order of addition, so formTopBorder (added last) sits at y 0,
        /// formTitleBar at y 5 and pnlMain fills the rest from y 33.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlAskVideo = new AskVideoPanel();
            this.pnlConfVideo = new RennoZa.DraneVex.Video.PanelVideoConf();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.btnAttach = new DevExpress.XtraEditors.LabelControl();
            this.lblCost = new DevExpress.XtraEditors.LabelControl();
            this.lblTimer = new DevExpress.XtraEditors.LabelControl();
            this.pnlVolume = new VolumePanel();
            this.pnlCallControls = new CallControlsPanel();
            this.timer_Statistics = new System.Windows.Forms.Timer(this.components);
            this.formTitleBar = new RennoZa.Components.TitleBarPanel();
            this.btnFormMinimize = new DevExpress.XtraEditors.LabelControl();
            this.btnFormRestore = new DevExpress.XtraEditors.LabelControl();
            this.btnFormMaximize = new DevExpress.XtraEditors.LabelControl();
            this.btnFormClose = new DevExpress.XtraEditors.LabelControl();
            this.btnFormIcon = new DevExpress.XtraEditors.LabelControl();
            this.lblFormCaption = new DevExpress.XtraEditors.LabelControl();
            this.formTopBorder = new RennoZa.Components.TitleBarPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formTitleBar)).BeginInit();
            this.formTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formTopBorder)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlMain.Appearance.Image = MediaFiles.CallBackground;
            this.pnlMain.Appearance.Options.UseBackColor = true;
            this.pnlMain.Appearance.Options.UseImage = true;
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.pnlAskVideo);
            this.pnlMain.Controls.Add(this.pnlConfVideo);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Controls.Add(this.pnlVolume);
            this.pnlMain.Controls.Add(this.pnlCallControls);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(461, 348);
            this.pnlMain.TabIndex = 23;
            // 
            // pnlAskVideo
            // 
            this.pnlAskVideo.BackColor = System.Drawing.Color.Silver;
            this.pnlAskVideo.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlAskVideo.Location = new System.Drawing.Point(100, 230);
            this.pnlAskVideo.Name = "pnlAskVideo";
            this.pnlAskVideo.Size = new System.Drawing.Size(260, 70);
            this.pnlAskVideo.TabIndex = 26;
            this.pnlAskVideo.Visible = false;
            // 
            // pnlConfVideo
            // 
            this.pnlConfVideo.AllowPanelDrag = false;
            this.pnlConfVideo.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlConfVideo.Appearance.Options.UseBackColor = true;
            this.pnlConfVideo.Location = new System.Drawing.Point(9, 49);
            this.pnlConfVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlConfVideo.Name = "pnlConfVideo";
            this.pnlConfVideo.Size = new System.Drawing.Size(142, 91);
            this.pnlConfVideo.TabIndex = 7;
            this.pnlConfVideo.Resize += new System.EventHandler(this.formSizeChanged);
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BackColor = System.Drawing.Color.FromArgb(48, 0, 0, 0);
            this.pnlTop.Appearance.Options.UseBackColor = true;
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.btnAttach);
            this.pnlTop.Controls.Add(this.lblCost);
            this.pnlTop.Controls.Add(this.lblTimer);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(461, 34);
            this.pnlTop.TabIndex = 24;
            // 
            // btnAttach
            // 
            this.btnAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAttach.Appearance.Font = new System.Drawing.Font("Century Gothic", 11F, System.Drawing.FontStyle.Bold);
            this.btnAttach.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnAttach.Appearance.HoverImage = MediaFiles.AttachHover;
            this.btnAttach.Appearance.Image = MediaFiles.AttachNormal;
            this.btnAttach.Appearance.PressedImage = MediaFiles.AttachPressed;
            this.btnAttach.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAttach.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAttach.Location = new System.Drawing.Point(437, 2);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(22, 30);
            this.btnAttach.TabIndex = 30;
            this.btnAttach.Click += new System.EventHandler(this.btnFormClose_Click);
            // 
            // lblCost
            // 
            this.lblCost.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCost.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCost.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCost.Location = new System.Drawing.Point(209, 18);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(48, 17);
            this.lblCost.TabIndex = 27;
            this.lblCost.Text = "00:00:00";
            // 
            // lblTimer
            // 
            this.lblTimer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTimer.Appearance.Font = new System.Drawing.Font("Century Gothic", 10.75F);
            this.lblTimer.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTimer.Location = new System.Drawing.Point(206, 2);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(56, 19);
            this.lblTimer.TabIndex = 27;
            this.lblTimer.Text = "00:00:00";
            // 
            // pnlVolume
            // 
            this.pnlVolume.BackColor = System.Drawing.Color.Transparent;
            this.pnlVolume.BackgroundImage = MediaFiles.VolumeBackground;
            this.pnlVolume.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlVolume.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlVolume.Location = new System.Drawing.Point(422, 234);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Size = new System.Drawing.Size(27, 111);
            this.pnlVolume.TabIndex = 25;
            this.pnlVolume.Visible = false;
            this.pnlVolume.VolumeChanged += new System.EventHandler<VolumeChangedEventArgs>(this.pnlVolume_VolumeChanged);
            this.pnlVolume.VolumeClick += new System.EventHandler(this.pnlCallControls_pnlVolumeWantHide);
            // 
            // pnlCallControls
            // 
            this.pnlCallControls.BackColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.pnlCallControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCallControls.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlCallControls.Location = new System.Drawing.Point(0, 307);
            this.pnlCallControls.ShowChat = false;
            this.pnlCallControls.Name = "pnlCallControls";
            this.pnlCallControls.Size = new System.Drawing.Size(461, 41);
            this.pnlCallControls.TabIndex = 23;
            this.pnlCallControls.VolumeMuted = false;
            this.pnlCallControls.ControlsHeightChanged += new System.Windows.Forms.LabelEditEventHandler(this.pnlCallControls_ControlsHeightChanged);
            this.pnlCallControls.VolumeClick += new System.EventHandler(this.pnlCallControls_pnlVolumeWantShow);
            this.pnlCallControls.Resize += new System.EventHandler(this.pnlCallControls_Resize);
            // 
            // timer_Statistics
            // 
            this.timer_Statistics.Interval = 1000;
            this.timer_Statistics.Tick += new System.EventHandler(this.timer_Statistics_Tick);
            // 
            // formTitleBar
            // 
            this.formTitleBar.Appearance.BackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTitleBar.Appearance.BackColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTitleBar.Appearance.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTitleBar.Appearance.Options.UseBackColor = true;
            this.formTitleBar.Appearance.Options.UseBorderColor = true;
            this.formTitleBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.formTitleBar.Controls.Add(this.btnFormMinimize);
            this.formTitleBar.Controls.Add(this.btnFormRestore);
            this.formTitleBar.Controls.Add(this.btnFormMaximize);
            this.formTitleBar.Controls.Add(this.btnFormClose);
            this.formTitleBar.Controls.Add(this.btnFormIcon);
            this.formTitleBar.Controls.Add(this.lblFormCaption);
            this.formTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTitleBar.Location = new System.Drawing.Point(0, 5);
            this.formTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.formTitleBar.Name = "formTitleBar";
            this.formTitleBar.Size = new System.Drawing.Size(461, 28);
            this.formTitleBar.TabIndex = 25;
            this.formTitleBar.DoubleClick += new System.EventHandler(this.formTitleBar_DoubleClick);
            this.formTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseDown);
            this.formTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseMove);
            this.formTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseUp);
            // 
            // btnFormMinimize
            // 
            this.btnFormMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormMinimize.Appearance.HoverImage = MediaFiles.MinimizeHover;
            this.btnFormMinimize.Appearance.Image = MediaFiles.MinimizeNormal;
            this.btnFormMinimize.Appearance.PressedImage = MediaFiles.MinimizePressed;
            this.btnFormMinimize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFormMinimize.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFormMinimize.Location = new System.Drawing.Point(396, 4);
            this.btnFormMinimize.Margin = new System.Windows.Forms.Padding(0);
            this.btnFormMinimize.Name = "btnFormMinimize";
            this.btnFormMinimize.Size = new System.Drawing.Size(20, 20);
            this.btnFormMinimize.TabIndex = 5;
            this.btnFormMinimize.Click += new System.EventHandler(this.btnFormMinimize_Click);
            // 
            // btnFormRestore
            // 
            this.btnFormRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormRestore.Appearance.HoverImage = MediaFiles.RestoreHover;
            this.btnFormRestore.Appearance.Image = MediaFiles.RestoreNormal;
            this.btnFormRestore.Appearance.PressedImage = MediaFiles.RestorePressed;
            this.btnFormRestore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFormRestore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFormRestore.Location = new System.Drawing.Point(416, 4);
            this.btnFormRestore.Margin = new System.Windows.Forms.Padding(0);
            this.btnFormRestore.Name = "btnFormRestore";
            this.btnFormRestore.Size = new System.Drawing.Size(20, 20);
            this.btnFormRestore.TabIndex = 5;
            this.btnFormRestore.Visible = false;
            this.btnFormRestore.Click += new System.EventHandler(this.btnFormRestore_Click);
            // 
            // btnFormMaximize
            // 
            this.btnFormMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormMaximize.Appearance.HoverImage = MediaFiles.MaximizeHover;
            this.btnFormMaximize.Appearance.Image = MediaFiles.MaximizeNormal;
            this.btnFormMaximize.Appearance.PressedImage = MediaFiles.MaximizePressed;
            this.btnFormMaximize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFormMaximize.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFormMaximize.Location = new System.Drawing.Point(416, 4);
            this.btnFormMaximize.Margin = new System.Windows.Forms.Padding(0);
            this.btnFormMaximize.Name = "btnFormMaximize";
            this.btnFormMaximize.Size = new System.Drawing.Size(20, 20);
            this.btnFormMaximize.TabIndex = 5;
            this.btnFormMaximize.Click += new System.EventHandler(this.btnFormMaximize_Click);
            // 
            // btnFormClose
            // 
            this.btnFormClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormClose.Appearance.HoverImage = MediaFiles.CloseHover;
            this.btnFormClose.Appearance.Image = MediaFiles.CloseNormal;
            this.btnFormClose.Appearance.PressedImage = MediaFiles.ClosePressed;
            this.btnFormClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFormClose.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFormClose.Location = new System.Drawing.Point(436, 4);
            this.btnFormClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnFormClose.Name = "btnFormClose";
            this.btnFormClose.Size = new System.Drawing.Size(20, 20);
            this.btnFormClose.TabIndex = 5;
            this.btnFormClose.Click += new System.EventHandler(this.btnFormClose_Click);
            // 
            // btnFormIcon
            // 
            this.btnFormIcon.Appearance.HoverImage = MediaFiles.FormIconSmall;
            this.btnFormIcon.Appearance.Image = MediaFiles.FormIconSmall;
            this.btnFormIcon.Appearance.PressedImage = MediaFiles.FormIconSmall;
            this.btnFormIcon.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnFormIcon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnFormIcon.Location = new System.Drawing.Point(1, 4);
            this.btnFormIcon.Margin = new System.Windows.Forms.Padding(0);
            this.btnFormIcon.Name = "btnFormIcon";
            this.btnFormIcon.Size = new System.Drawing.Size(24, 24);
            this.btnFormIcon.TabIndex = 5;
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFormCaption.Appearance.Image = MediaFiles.CaptionImage;
            this.lblFormCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFormCaption.Location = new System.Drawing.Point(28, 6);
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(32, 22);
            this.lblFormCaption.TabIndex = 0;
            this.lblFormCaption.DoubleClick += new System.EventHandler(this.formTitleBar_DoubleClick);
            this.lblFormCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseDown);
            this.lblFormCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseMove);
            this.lblFormCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.formTitleBar_MouseUp);
            // 
            // formTopBorder
            // 
            this.formTopBorder.Appearance.BackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTopBorder.Appearance.BackColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTopBorder.Appearance.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.formTopBorder.Appearance.Options.UseBackColor = true;
            this.formTopBorder.Appearance.Options.UseBorderColor = true;
            this.formTopBorder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.formTopBorder.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.formTopBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopBorder.Location = new System.Drawing.Point(0, 0);
            this.formTopBorder.Margin = new System.Windows.Forms.Padding(0);
            this.formTopBorder.Name = "formTopBorder";
            this.formTopBorder.Size = new System.Drawing.Size(461, 5);
            this.formTopBorder.TabIndex = 24;
            this.formTopBorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.windowSizing_MouseDown);
            this.formTopBorder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.windowSizing_MouseMove);
            this.formTopBorder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.windowSizing_MouseUp);
            // 
            // FormOneCall
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(461, 381);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.formTitleBar);
            this.Controls.Add(this.formTopBorder);
            this.Icon = MediaFiles.AppIcon;
            this.MinimumSize = new System.Drawing.Size(300, 180);
            this.Name = "FormOneCall";
            this.Text = "Call";
            this.SizeChanged += new System.EventHandler(this.FormOneCall_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formTitleBar)).EndInit();
            this.formTitleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formTopBorder)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilt by updateCallControlsPanel. It holds the contacts of every view that has calls,
        /// while contactsSecond holds only the selected views (or all of them when none is
        /// selected).
        /// </summary>
        private List<Contact> contactsFirst = new List<Contact>();
        private List<Contact> contactsSecond = new List<Contact>();

        /// <summary>
        /// Contact view width by view count: 1 view uses 80 px, 2 use 60, 3 use 50, and 4 or more
        /// use 45 (see updateAlternativeViewPositions).
        /// </summary>
        public int pixelsContactAlternativeViewWidth1 = 80;
        public int pixelsContactAlternativeViewWidth2 = 60;
        public int pixelsContactAlternativeViewWidth3 = 50;
        public int pixelsContactAlternativeViewWidth4 = 45;
        public int pixelsContactAlternativeSpaceBetweenButtons = 3;
        public int pixelsContactAlternativeBottomOffsetForKeyboard = 21;

        /// <summary>
        /// Ticks 0 means no connected call. Otherwise the duration label counts from this time,
        /// which updateStatusAndStatistics sets to the earliest connect time.
        /// </summary>
        public System.DateTime connectTime = new System.DateTime(0);

        /// <summary>
        /// Last state text such as ringing or incoming. getCallDurationString returns it while
        /// connectTime is zero.
        /// </summary>
        private String oldInfo = "";
        private String tosText = "";
        /// <summary>
        /// Number of one-second ticks a status set by updateStatusAndTime stays in the timer label.
        /// </summary>
        private int tosMaxTimes = 4;

        /// <summary>
        /// InitializeComponent must run first because everything after it touches the controls.
        /// Each call dictionary is created once and shared with the controls panel. The Width check
        /// guards the layout calls that depend on real control sizes.
        /// </summary>
        public FormOneCall()
        {
            InitializeComponent();
            InitResources();
            SetContactPicture(null);
            appWrap = AppCenter.Instance;
            pnlCallControls.Calls = pnlCalls = new Dictionary<string, AppCallInfo>();
            pnlCallControls.FirstPartyCalls = pnlFirstPartyCalls = new Dictionary<string, AppCallInfo>();
            pnlCallControls.SecondPartyCalls = pnlSecondPartyCalls = new Dictionary<string, AppCallInfo>();
            pnlCallControls.ConferenceCalls = pnlConferenceCalls = new Dictionary<string, AppCallInfo>();
            callContactViews = new Dictionary<string, ICallContactView>();
            
            contactsFirst = new List<Contact>();
            contactsSecond = new List<Contact>();

            vidList = new List<IntPtr>();

            detachedInConf = new ContactAlternativeView(null, CCViewStyleEnum.ccvsActive );
            detachedInConf.Parent = pnlMain;

            if (Width > 100)
            {
                controlsHeight = pnlCallControls.Height;

                updateVideoConferenceSize( false );

                updateTime();
                updateBackgroundAndLogo();
            }
        }

        /// <summary>
        /// Sets the localized caption, the icon and the ask-video popup colour from configuration.
        /// </summary>
        internal void InitResources()
        {
            Text = Resources.CallFormCaption;
            this.Icon = MediaFiles.AppIcon;
            pnlAskVideo.BackColor = ConfigurationSettings.Default.POPUP_BACK_COLOR;
        }

        /// <summary>
        /// Accepts a call into this window only when its contact has the same Id as a contact in
        /// detachedInConf's calls, that is, a call with the party this window last showed. It
        /// returns false for a call without a contact or when no detached calls are kept.
        /// </summary>
        public Boolean HandleOneCall( AppCallInfo callInfo )
        {
            if (callInfo.contact == null)
                return false;
            if (detachedInConf == null)
                return false;
            if (detachedInConf.CallsInfo == null || detachedInConf.CallsInfo.Count == 0)
                return false;

            foreach (KeyValuePair<string, AppCallInfo> item in detachedInConf.CallsInfo)
                if (item.Value.contact != null && item.Value.contact.Id == callInfo.contact.Id)
                {
                    UIAddOneCall(callInfo);
                    return true;
                }

            return false;
        }

        public Dictionary<string, AppCallInfo> CallsInfo { get { return pnlCalls; } }
        public AppCallInfo ActiveCallInfo { get { return pnlCallControls.ActiveCallInfo; } }
        /// <summary>
        /// Setting these also forwards the value to the controls panel. Set them before calls are
        /// added, because scanConferenceCalls copies the current values into each new contact view.
        /// </summary>
        public ILanmeniaIIGlobalAccess ILanmeniaIIAccess { set { globalAccess = value; pnlCallControls.ILanmeniaIIAccess = globalAccess; } }
        public IRennoZaComponentsAccess RennoZaComponentsAccess { set { rennoZaComponentsAccess = value; pnlCallControls.RennoZaComponentsAccess = rennoZaComponentsAccess; } }
        /// <summary>
        /// Creates a new Bitmap from the ContactPicture resource, stores it in contactPicture and
        /// makes it pnlMain's content image.
        /// </summary>
        public void SetContactPicture( Bitmap pic_ = null ) 
        {
            contactPicture = new Bitmap(MediaFiles.ContactPicture);
            pnlMain.ContentImage = contactPicture;
        }

        /// <summary>
        /// Centers the timer and cost labels on half the form width. For example, Width 461 gives W
        /// 230, and a 56 px timer label gets Left 230 - 28 = 202.
        /// </summary>
        public void updateBackgroundAndLogo()
        {
            int W = Width / 2;
            lblTimer.Left = W - lblTimer.Width / 2;
            lblCost.Left = W - lblCost.Width / 2;
        }

        /// <summary>
        /// callContactViews is null until the constructor creates it after InitializeComponent, so
        /// size events before that return early. The video panel resize is posted with BeginInvoke,
        /// but its width and height are computed at this point.
        /// </summary>
        private void FormOneCall_SizeChanged(object sender, EventArgs e)
        {
            if (callContactViews == null)
                return;
            updateAlternativeViewPositions();
            updateHoldAndAudioButtonsPositions();
            updateBackgroundAndLogo();
            updateVideoConferenceSize(true);
            updateCaptionPosition();
        }

        /// <summary>
        /// Also true for a call no longer in pnlCalls whose video is still on the conference panel.
        /// </summary>
        public Boolean ContainsCall( String callId )
        {
            if (pnlCalls.ContainsKey(callId))
                return true;
            if (pnlConfVideo.VidList != null && pnlConfVideo.VidList.ContainsKey(callId))
                return true;
            return false;
        }

        /// <summary>
        /// Only updates calls already in pnlCalls; a new call must first be added through
        /// UIAddOneCall. An empty call_id skips the merge and returns whether any calls remain. In
        /// every other case the call groups are rescanned and the caption is rebuilt, and the
        /// result is true while any call remains.
        /// </summary>
        public Boolean updateCallInfo( AppCallInfo callInfo )
        {
            if (String.IsNullOrEmpty(callInfo.call_id))
                return pnlCalls.Count != 0;

            if (pnlCalls.ContainsKey(callInfo.call_id))
            {
                AppCallInfo tempCallInfo = pnlCalls[callInfo.call_id];
                // Copies the incoming fields into the stored object, so every dictionary and view
                // holding that object sees the new state.
                callInfo.CopyTo(ref tempCallInfo);
                if (callInfo.state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
                {
                    // A disconnected call is kept in detachedInConf and as the panel's active call
                    // before removal, so the caption and contact view can still show that party.
                    // Its SIP status is then shown for a few seconds.
                    detachedInConf.SetLastCallInfo(pnlCalls[callInfo.call_id]);
                    pnlCallControls.ActiveCallInfo = pnlCalls[callInfo.call_id];
                    pnlCalls.Remove(callInfo.call_id);
                    updateStatusAndTime(callInfo.last_status, callInfo.last_status_text);
                    if (pnlAskVideo.GetCallId() == callInfo.call_id)
                    {
                        pnlAskVideo.SetCallInfo(null);
                        pnlAskVideo.Hide();
                    }
                }
                else
                {
                    // A live update clears the kept disconnected call. Early, calling and incoming
                    // states set the state text; early uses rem_offerer to choose incoming or
                    // ringing.
                    detachedInConf.SetLastCallInfo(null);
                    pnlCallControls.ActiveCallInfo = null;
                    if (callInfo.state == pjsip_inv_state.PJSIP_INV_STATE_EARLY)
                    {
                        if (callInfo.rem_offerer)
                            updateStateInfo(Resources.CallFormIncoming);
                        else
                            updateStateInfo(Resources.CallFormRinging);
                    }
                    if (callInfo.state == pjsip_inv_state.PJSIP_INV_STATE_CALLING)
                        updateStateInfo(Resources.CallFormRinging);
                    if (callInfo.state == pjsip_inv_state.PJSIP_INV_STATE_INCOMING)
                        updateStateInfo(Resources.CallFormIncoming);
                }
            }

            // With no calls left the duration base is reset, so the timer label falls back to the
            // status or state text.
            if (pnlCalls.Count == 0)
                connectTime = new DateTime(0);

            rescanCalls();

            // The caption joins the display names of calls that have a contact, for example "Anna,
            // Bob". Calls without a contact are skipped, and if no name is found the default
            // caption is used.
            if( pnlCalls.Count > 0)
            {
                int okCount = 0;
                String namesLine = "";
                foreach (KeyValuePair<string, AppCallInfo> pair in pnlCalls)
                {
					if (pair.Value.contact != null)
					{
						if (okCount > 0)
							namesLine += ", ";
						namesLine += pair.Value.contact.DisplayName;
						okCount++;
					}
                }
                if (!String.IsNullOrEmpty(namesLine))
                {
                    Text = namesLine;
                }
                else
                {
					Text = Resources.CallFormCaption;
                }
            }
            else if (ActiveCallInfo != null)
            {
                if (ActiveCallInfo.contact != null)
                {
                    Text = ActiveCallInfo.contact.DisplayName;
                }
                else
                {
                    Text = Resources.CallFormCaption;
                }
            }
            else
            {
                Text = Resources.CallFormCaption;
            }

            return pnlCalls.Count > 0;
        }

		/// <summary>
		/// Duplicate call ids are ignored. A new call goes through updateCallInfo so the groups and
		/// views include it at once.
		/// </summary>
		public void UIAddOneCall(AppCallInfo callInfo)
		{
			if (!pnlCalls.ContainsKey(callInfo.call_id))
			{
				pnlCalls.Add(callInfo.call_id, callInfo);
				updateCallInfo(callInfo);
			}
		}

		/// <summary>
		/// Removes the call and its ask-video popup without calling rescanCalls. The groups and
		/// contact views keep the call until the next updateCallInfo or rescanCalls.
		/// </summary>
		public void UIRemoveOneCall(String callId)
		{
			if (pnlCalls.ContainsKey(callId))
			{
				pnlCalls.Remove(callId);
				if (pnlAskVideo.GetCallId() == callId)
				{
					pnlAskVideo.SetCallInfo(null);
					pnlAskVideo.Hide();
				}
			}
		}

        public void ContactAlternatives_contactNameLabelEdit(Object sender, LabelEditEventArgs e)
        {
            updateCallControlsPanel();
        }

        /// <summary>
        /// The edited label text is passed to AppCenter as the call to switch to.
        /// </summary>
        public void ContactAlternatives_contactNameLabelEditDone(Object sender, LabelEditEventArgs e)
        {
            appWrap.SwitchToCall( e.Label );
        }

        public void contactAlternative_contactNameLabelEdit(Object sender, LabelEditEventArgs e)
        {
        }

        /// <summary>
        /// Brings callContactViews in line with pnlCalls. Keys without a call are collected first,
        /// because a dictionary cannot be changed while it is enumerated, and their views are
        /// detached from the form. New calls get a detached-style view wired to this form's
        /// label-edit handlers.
        /// </summary>
        public void scanConferenceCalls()
        {
			List<string> toHold = new List<string>();
			toHold.Clear();

			foreach (KeyValuePair<string, ICallContactView> pair in callContactViews)
			{
				if (!pnlCalls.ContainsKey(pair.Key))
				{
					toHold.Add(pair.Key);
				}
			}

			foreach (String s in toHold)
			{
				callContactViews[s].Parent = null;
				callContactViews.Remove(s);
			}

			ContactAlternativeView cav;
			foreach (KeyValuePair<string, AppCallInfo> pair in pnlCalls)
			{
				if ( !callContactViews.ContainsKey(pair.Key) )
				{
					cav = new ContactAlternativeView( pair.Value, CCViewStyleEnum.ccvsDetached );
					cav.contactNameLabelEdit += new LabelEditEventHandler(ContactAlternatives_contactNameLabelEdit);
					cav.contactNameLabelEditDone += new LabelEditEventHandler(ContactAlternatives_contactNameLabelEditDone);
					cav.ILanmeniaIIAccess = globalAccess;
					cav.RennoZaComponentsAccess = rennoZaComponentsAccess;
					cav.Parent = pnlMain;
					callContactViews.Add(pair.Key, cav);
				}
			}
			// With no live views but a kept disconnected call, detachedInConf is shown under key
			// "-2". On the next scan that key is not in pnlCalls, so it is removed again.
			if (callContactViews.Count == 0 && detachedInConf.CallsInfo.Count > 0)
			{
				callContactViews.Add("-2", detachedInConf);
				detachedInConf.Parent = pnlMain;
			}
			else
			{
				detachedInConf.Visible = false;
			}
			updateAlternativeViewPositions();
        }

        public void AddMessageInUIGUTS(ChatMessage msg, double time_offset)
        {
            pnlCallControls.AddMessageInUIGUTS(msg, time_offset);
        }
        public Boolean CurrentChatIsActive(ChatMessage msg, bool test_focus)
        {
            return pnlCallControls.CurrentChatIsActive(msg, test_focus);
        }
        public void createDummyCurrentChat(ChatMessage msg)
        {
            pnlCallControls.createDummyCurrentChat(msg);
        }

        /// <summary>
        /// Lays the views out in a centered row. For example, with 2 views and pnlMain 461 px wide,
        /// the width is 60, Left = (461 - 66*2) / 2 = 164, plus 1*3/2 = 1, giving 165. Each next
        /// view starts 3 px after the previous one's width.
        /// </summary>
        public void updateAlternativeViewPositions()
        {
            int spaceWidthBetweenButtons = pixelsContactAlternativeSpaceBetweenButtons;
            int cAviewWidth = pixelsContactAlternativeViewWidth4;
            int cAViewsCount = callContactViews.Count;
            switch( cAViewsCount )
            {
                case 1:
                    cAviewWidth = pixelsContactAlternativeViewWidth1;
                    break;
                case 2:
                    cAviewWidth = pixelsContactAlternativeViewWidth2;
                    break;
                case 3:
                    cAviewWidth = pixelsContactAlternativeViewWidth3;
                    break;
                default:
                    cAviewWidth = pixelsContactAlternativeViewWidth4;
                    break;
            }
            int _left = (pnlMain.Width - (cAviewWidth + 2 * spaceWidthBetweenButtons) * callContactViews.Count) / 2;
            if( callContactViews.Count > 1 )
            {
                _left += (callContactViews.Count - 1) * spaceWidthBetweenButtons / 2;
            }
            const int _top = 3;

            foreach (KeyValuePair<string, ICallContactView> pair in callContactViews)
            {
			    pair.Value.UpdateCallState();
                pair.Value.SetSizes(cAviewWidth, _top, cAviewWidth);

                int height = pair.Value.WholeHeight;
                // Vertical position is half the form height, less pnlMain.Top, plus the keyboard
                // offset, less the view's full height. For example, 381/2 - 33 + 21 - 100 = 78.5,
                // which Math.Round rounds to even, 78.
                pair.Value.Location = new Point(_left, (int) Math.Round( Height / 2.0 - pnlMain.Top + pixelsContactAlternativeBottomOffsetForKeyboard - height ) );
                pair.Value.Visible = true;
                _left += pair.Value.Size.Width + spaceWidthBetweenButtons;
            }
            updatepnlScreen();
        }

        /// <summary>
        /// Shows either the conference video panel or the contact picture depending on
        /// ShowRemoteParty. Each property is assigned only when its value differs.
        /// </summary>
        public void updatepnlScreen()
        {
            if(ShowRemoteParty && pnlMain.ContentImage != null)
            {
                pnlMain.ContentImage = null;
            }
            if( !ShowRemoteParty && pnlMain.ContentImage == null )
            {
                pnlMain.ContentImage = contactPicture;
            }
            if (pnlConfVideo.Visible != ShowRemoteParty)
            {
                pnlConfVideo.Visible = ShowRemoteParty;
            }
        }

        public void updateHoldAndAudioButtonsPositions()
        {
            pnlCallControls.HasAPartyOnHold = displayingHasAPartyOnHold;
            pnlCallControls.UIUpdateView();
        }

        /// <summary>
        /// Builds the two contact lists for the controls panel caption. For example, with views A
        /// and B both holding calls and only B selected, contactsFirst holds A's and B's contacts
        /// and contactsSecond only B's.
        /// </summary>
        public void updateCallControlsPanel()
        {
            Boolean sel = false;
            foreach (KeyValuePair<string, ICallContactView> pair in callContactViews)
            {
                if (pair.Value.IsSelected)
                {
                    sel = true;
                }
            }
            List<ICallContactView> svList = new List<ICallContactView>();
            List<ICallContactView> svList2 = new List<ICallContactView>();
            foreach (KeyValuePair<string, ICallContactView> pair in callContactViews)
            {
                if (pair.Value.CallsInfo != null && pair.Value.CallsInfo.Count > 0)
                {
                    svList.Add(pair.Value);
                    if (pair.Value.IsSelected || !sel)
                    {
                        svList2.Add(pair.Value);
                    }
                }
            }
            contactsFirst.Clear();
            for (Int32 i = 0; i < svList.Count; i++)
            {
                foreach (KeyValuePair<string, AppCallInfo> siv in svList[i].CallsInfo)
                {
                    contactsFirst.Add(siv.Value.contact);
                }
            }
            contactsSecond.Clear();
            for (Int32 i = 0; i < svList2.Count; i++)
            {
                foreach (KeyValuePair<string, AppCallInfo> siv in svList2[i].CallsInfo)
                {
                    contactsSecond.Add(siv.Value.contact);
                }
            }
            pnlCallControls.ChangeCaption(contactsFirst, contactsSecond);
        }

        /// <summary>
        /// Refills the three shared groups from pnlCalls. Conference calls are those listed in
        /// AppCenter's conference table. First party calls are confirmed calls not on local hold.
        /// Second party calls are all other calls not in the conference, so a confirmed conference
        /// call appears in both first party and conference. It then refreshes the views, the
        /// caption and, while calls exist, the timer.
        /// </summary>
        public Boolean rescanCalls()
        {
			pnlFirstPartyCalls.Clear();
            pnlSecondPartyCalls.Clear();
            pnlConferenceCalls.Clear();

            displayingHasAPartyOnHold = false;

            if( appWrap.ConfTable.Count > 0 )
            {
                foreach( String callId in appWrap.ConfTable )
                {
                    if( pnlCalls.ContainsKey( callId ) )
                    {
                        if( pnlCalls[callId].currState.IsLocalHold )
                        {
                            displayingHasAPartyOnHold = true;
                        }
                        pnlConferenceCalls.Add( callId, pnlCalls[callId] );
                    }
                }
            }

            foreach( KeyValuePair<string, AppCallInfo> pair in pnlCalls )
            {
                AppCallInfo ci = pair.Value;
                if( ci.currState.IsConfirmed && ! ci.currState.IsLocalHold )
                {
                    pnlFirstPartyCalls.Add( pair.Key, pair.Value );
                }
                else if( !pnlConferenceCalls.ContainsKey( pair.Key ) )
                {
                    pnlSecondPartyCalls.Add( pair.Key, pair.Value );
                }
            }

            scanConferenceCalls();

            updateHoldAndAudioButtonsPositions();
            updateCallControlsPanel();
			if (pnlCalls.Count == 0)
			{
				pnlCallControls.clearContactAlternatives();
			}

			if (pnlCalls.Count > 0)
			{
				updateStatusAndStatistics();
				updateTime();
				timer_Statistics.Start();
			}

			// Outgoing connected calls whose name contains INT_PREFIX get a rate lookup each. If
			// there is none, the cost label is hidden.
			List<String> toCal = new List<String>();
			foreach (KeyValuePair<string, AppCallInfo> pair in pnlFirstPartyCalls)
			{
				if (!pair.Value.currState.IsIncoming && pair.Value.name.IndexOf(ConfigurationSettings.Default.INT_PREFIX ) >= 0)
				{
					toCal.Add(pair.Value.name);
				}
			}
			if (toCal.Count > 0)
			{
				for (Int32 i = 0; i < toCal.Count; i++)
				{
					updateCallInfo_Second(toCal[i]);
				}
			}
			else
			{
				updateCallInfoCost(-1);
			}

            return pnlCalls.Count > 0;
        }

        /// <summary>
        /// While the form holds its own local preview, the form is the video parent; otherwise the
        /// controls panel decides.
        /// </summary>
        public Control GetVideoParent()
        {
            if (localPreview_ != IntPtr.Zero)
                return this;
            return pnlCallControls.GetVideoParent();
        }

        /// <summary>
        /// Prefers the controls panel's preview handle. Otherwise a held local preview goes through
        /// ChangePreview(Zero), which clears localPreview_ only when some connected call allows
        /// video, so the returned value is Zero in that case and the old handle otherwise.
        /// </summary>
        public IntPtr TakePreviewHandle()
        {
            IntPtr prev = pnlCallControls.GetPreviewHandle();
            if (prev != IntPtr.Zero)
                return prev;
            if (localPreview_ != IntPtr.Zero)
                ChangePreview(IntPtr.Zero);
            return localPreview_;
        }

        public IntPtr GetPreviewHandle()
        {
            IntPtr prev = pnlCallControls.GetPreviewHandle();
            return prev;
        }

        public Boolean HasLocalPreview()
        {
            if (localPreview_ != IntPtr.Zero)
                return true;
            return false;
        }

		private bool DisplayingHasVideo
		{
			get
			{
				return displayingHasVideo;
			}
			set
			{
				displayingHasVideo = value;
			}
		}

        /// <summary>
        /// Setting this refreshes the screen at once through updatepnlScreen.
        /// </summary>
        private Boolean ShowRemoteParty
        {
            get
            {
                return showRemoteParty;
            }
            set
            {
                showRemoteParty = value;
                updatepnlScreen();
            }
        }

        /// <summary>
        /// Number of remote videos on the conference panel; 0 when the panel or its list is null.
        /// </summary>
        private int videoCount()
        {
            if( pnlConfVideo != null && pnlConfVideo.VidList != null )
                return pnlConfVideo.VidList.Count;
            else
                return 0;
        }

		/// <summary>
		/// A call already on the panel is ignored. The first video also adds the preview under key
		/// "0" and switches the main area to remote video. Later videos add the preview too, ask
		/// AppCenter to start video for that call and set displayingHasVideo.
		/// </summary>
		public void ConnectVideo( ConnectVideoData param, Boolean realConnect )
		{
            if( param == null )
                return;
            vidList.Clear();
            foreach( IntPtr v in param.vidList )
            {
                vidList.Add( v );
            }
            int counts = videoCount();
            if( pnlConfVideo.VidList.ContainsKey( param.callInfo.call_id ) )
                return;
            if( counts == 0 )
            {
                pnlConfVideo.addVid( param.callInfo.call_id, param.vidPtr, param.vidList );
                if (param.prevPtr != IntPtr.Zero)
                    pnlConfVideo.addPrev( "0", param.prevPtr, param.vidList );
                pnlConfVideo.resizeVid();
                showRemoteParty = true;
                updatepnlScreen();
            }
            else
            {
                pnlConfVideo.addVid( param.callInfo.call_id, param.vidPtr, param.vidList );
                if( param.prevPtr != IntPtr.Zero )
                    pnlConfVideo.addPrev( "0", param.prevPtr, param.vidList );
                pnlConfVideo.resizeVid();
                appWrap.requestStartVideo( param.callInfo.call_id );
                displayingHasVideo = true;
            }
		}

		/// <summary>
		/// Removes the call's video and returns its handles in the ConnectVideoData shape
		/// ConnectVideo takes. callInfo stays null if the call is not in pnlCalls, and the handles
		/// are Zero if the panel had no video for it. It returns null when nothing is shown.
		/// </summary>
		public ConnectVideoData DisconnectVideo( DisconnectVideoData param, Boolean realDisconnect )
		{
            if( param == null )
                return null;
            vidList.Clear();
            foreach( IntPtr v in param.vidList )
            {
                vidList.Add( v );
            }
            int counts = videoCount();
            if( counts == 0 )
                return null;
		    else
		    {
		        ConnectVideoData rParam = new ConnectVideoData();
		        if( pnlCalls.ContainsKey( param.call_id ) )
		            rParam.callInfo = pnlCalls[ param.call_id ];
		        rParam.vidList = new List<IntPtr>();
		        foreach( IntPtr v in vidList )
		        {
		            rParam.vidList.Add( v );
		        }
		        VideoViewData theVid = null;
                if( pnlConfVideo.VidList.ContainsKey( param.call_id ) )
                {
                    rParam.vidPtr = pnlConfVideo.VidList[ param.call_id ].vid;
                    if( pnlConfVideo.PrevList.ContainsKey( "0" ) )
                        rParam.prevPtr = pnlConfVideo.PrevList[ "0" ].vid;
                    else
                        rParam.prevPtr = IntPtr.Zero;
                }
                else
                {
                    rParam.vidPtr = IntPtr.Zero;
                    rParam.prevPtr = IntPtr.Zero;
                }
                // Preview "0" is removed on a real disconnect or when no remote video remains.
                // With one video left, displayingHasVideo is cleared; with none, the contact
                // picture returns; otherwise the remaining videos are resized.
                pnlConfVideo.removeVid( param.call_id, vidList );
                counts = videoCount( );
                if( realDisconnect || counts == 0 )
                {
                    pnlConfVideo.removePrev( "0", vidList );
                }
                if (counts > 1 && theVid != null)
                {
                    pnlConfVideo.removePrev(rParam.callInfo.call_id, vidList); 
                }
                if(counts == 1)
                {
                    displayingHasVideo = false;
                }
                else if(counts == 0)
                {
                    showRemoteParty = false;
                    updatepnlScreen();
                }
                else
                {
                    pnlConfVideo.resizeVid();
                }

                return rParam;
		    }
		}

		/// <summary>
		/// Has no effect unless some connected call allows video. Zero clears the stored preview;
		/// any other handle is stored and added to the panel under key "-1", separate from the "0"
		/// preview used by ConnectVideo.
		/// </summary>
		public void ChangePreview( IntPtr prev  )
		{
            Boolean haveVideoCalles = false;
		    foreach( KeyValuePair<string, AppCallInfo> kv in pnlFirstPartyCalls )
		    {
                if( kv.Value.currState.IsVideoAllowed )
                    haveVideoCalles = true;
		    }
            if( !haveVideoCalles )
                return;
		    if( IntPtr.Zero == prev )
		    {
		        updatepnlScreen();
		        localPreview_ = IntPtr.Zero;
		        return;
		    }
		    localPreview_ = prev;
		    pnlConfVideo.addPrev( "-1", localPreview_, vidList );
            updatepnlScreen();
		}

        public void ChangeRemoteVideo( IntPtr vid )
        {
        }

		/// <summary>
		/// A volume of 0 also marks the controls panel as muted.
		/// </summary>
		private void pnlVolume_VolumeChanged( Object sender, VolumeChangedEventArgs e )
		{
		    int sis = e.GetVolume();
            appWrap.setCallVol( sis );
            pnlCallControls.VolumeMuted = sis == 0;
		}

        /// <summary>
        /// Hides the volume popup whenever the controls panel changes size and moves the ask-video
        /// popup to stay above it.
        /// </summary>
        private void pnlCallControls_Resize(object sender, EventArgs e)
        {
            updateBackgroundAndLogo();
            pnlVolume.Hide();
            updateAskVideoPosition();
        }

		/// <summary>
		/// Seeds the popup with the panel's current volume before showing it.
		/// </summary>
		private void pnlCallControls_pnlVolumeWantShow( Object sender, EventArgs e )
		{
			pnlVolume.nSpeakerVol = pnlCallControls.CurrentVol();
			pnlVolume.Show();
			pnlVolume.Activate();
		}
		private void pnlCallControls_pnlVolumeWantHide( Object sender, EventArgs e )
		{
			pnlVolume.Visible = false;
		}

		/// <summary>
		/// Wired to the video panel's Resize; videos are refit only while remote video is shown.
		/// </summary>
		private void formSizeChanged( Object sender, EventArgs e )
		{
			if (ShowRemoteParty && pnlConfVideo != null )
			{
				pnlConfVideo.resizeVid();
			}
		}

        /// <summary>
        /// Sets connectTime to the earliest Connect_time among connected calls. With no connected
        /// calls, minDt stays at ticks 0, so connectTime resets and the label shows text instead of
        /// a duration.
        /// </summary>
        public void updateStatusAndStatistics()
        {
            DateTime minDt = new DateTime(0);
            DateTime currCallStarted;
            foreach (KeyValuePair<string, AppCallInfo> pair in pnlFirstPartyCalls)
            {
                currCallStarted = pair.Value.Connect_time;
                if (minDt.Ticks == 0 || currCallStarted < minDt)
                    minDt = currCallStarted;
            }
            if (connectTime.Ticks != minDt.Ticks)
                connectTime = new DateTime(minDt.Ticks);
        }

        /// <summary>
        /// Zero-pads each part; for example, 1 h 5 min 9 s gives "01:05:09". TimeSpan.Hours covers
        /// 0 to 23 and whole days are not shown.
        /// </summary>
        public String getCallDurationString()
        {
            if (connectTime.Ticks == 0)
            {
                if (!String.IsNullOrEmpty(oldInfo))
                    return oldInfo;
                else
                    return "";
            }

            TimeSpan ts = DateTime.Now - connectTime;
            return String.Format( "{0}{1}:{2}{3}:{4}{5}",
                                  ts.Hours < 10 ? "0" : "",
                                  ts.Hours,
                                  ts.Minutes < 10 ? "0" : "",
                                  ts.Minutes,
                                  ts.Seconds < 10 ? "0" : "",
                                  ts.Seconds );
        }    

        /// <summary>
        /// Maps SIP response codes to status text: 183 is ringing, 200 and 487 are call ended, 402
        /// is no credit, 404 is not found, 480 is not available, and 486 and 603 are call denied.
        /// Any other code shows the error text plus the number, for example "Call error 500" when
        /// the resource text is that.
        /// </summary>
        private void updateStatusAndTime(int statusCode, string reasonText)
        {
            String statusText;
			switch (statusCode)
			{
				case 183:
					statusText = Resources.CallFormRinging;
                    break;
                case 200:
                    statusText = Resources.CallFormCallEnded;
                    break;
				case 402:
					statusText = Resources.CallFormNoCredit;
                    break;
				case 404:
					statusText = Resources.CallFormNotFound;
                    break;
				case 480:
					statusText = Resources.CallFormNotAvailable;
                    break;
				case 486:
					statusText = Resources.CallFormCallDenied;
                    break;
				case 487:
					statusText = Resources.CallFormCallEnded;
                    break;
				case 603:
					statusText = Resources.CallFormCallDenied;
                    break;
                default:
					statusText = Resources.CallFormCallError + " " + statusCode.ToString();
                    break;
            }
            updateStatusAndTime(statusText);
        }

		/// <summary>
		/// Stores the text as oldInfo, which the timer label shows while there is no connect time.
		/// Empty text updates only oldInfo.
		/// </summary>
		public void updateStateInfo(string stateText)
		{
			oldInfo = stateText;
			if (!String.IsNullOrEmpty(stateText))
			{
				updateTime();
				updateBackgroundAndLogo();
			}
		}

        /// <summary>
        /// Starts a temporary status that wins over the duration in updateTime. The timer is
        /// started so the status is cleared after tosMaxTimes ticks even when no call remains.
        /// </summary>
        public void updateStatusAndTime(string labelText)
        {
            tosText = labelText;
            tos = true;
            tosTimes = 0;
            if (!String.IsNullOrEmpty(labelText))
            {
                updateTime();
                updateBackgroundAndLogo();
            }
            timer_Statistics.Start();
        }

        /// <summary>
        /// The temporary status comes first, then the duration while calls exist, otherwise an
        /// empty label.
        /// </summary>
        public void updateTime()
        {
			if (tos)
			{
				lblTimer.Text = tosText;
			}
			else if (pnlCalls.Count > 0)
			{
                lblTimer.Text = getCallDurationString();
			}
			else
			{
				lblTimer.Text = "";
			}
        }

        /// <summary>
        /// With tosMaxTimes 4, the status shows through ticks 1 to 3 and is cleared on tick 4. The
        /// timer stops once no calls remain and no status is pending.
        /// </summary>
        private void timer_Statistics_Tick(object sender, EventArgs e)
        {
            if (tos)
            {
                tosTimes++;
                if (tosMaxTimes == tosTimes)
                {
                    tos = false;
                    tosText = "";
                    if (pnlCalls.Count == 0)
                        timer_Statistics.Stop();
                }
            }
            else if (pnlCalls.Count == 0)
            {
                timer_Statistics.Stop();
            }
            updateTime();
            updateBackgroundAndLogo();
        }

        /// <summary>
        /// Sums the per-minute rates of outgoing connected calls whose name starts with INT_PREFIX,
        /// cut at '@'. Unlike rescanCalls, which accepts the prefix anywhere in the name, this
        /// requires it at position 0. Rates below -0.5 count as unknown and are skipped, and if
        /// none is known the label is hidden.
        /// </summary>
        public void updateCallInfoCost(string num, double cost)
        {
			if (globalAccess == null) return;
			List<String> toCalculate = new List<String>() ;

            if (pnlFirstPartyCalls.Count > 0)
            {
                foreach (KeyValuePair<string, AppCallInfo> kv in pnlFirstPartyCalls)
                {
                    if (!kv.Value.currState.IsIncoming)
                    {
                        String ss = kv.Value.name;
                        if (ss.Length >= ConfigurationSettings.Default.INT_PREFIX.Length && ss.IndexOf(ConfigurationSettings.Default.INT_PREFIX) == 0)
                        {
                            int ind = ss.IndexOf("@");
                            if (ind > 0)
                                ss = ss.Substring(0, ind);
                            toCalculate.Add(ss);
                        }
                    }
                }
            }
            Double totalCost = 0;
            Boolean ok = false;
            Double cur;
            for (Int32 i = 0; i < toCalculate.Count; i++)
            {
                // For example, known rates 0.10 and 0.25 give a total of 0.35, shown as "0.35"
                // plus the currency sign and "/min".
                cur = globalAccess.vgaCallCostNumber( toCalculate[ i ] );
                if( cur > -0.5 )
                {
                    ok = true;
                    totalCost += cur;
                }
            }
            if( ok )
            {
                updateCallInfoCost(totalCost);
            }
            else
            {
                updateCallInfoCost(-1);
            }
        }

        /// <summary>
        /// Any cost below -0.5 (the -1 used above) hides the label. Otherwise the cost is shown
        /// with two decimals and the label is centered in pnlMain.
        /// </summary>
        public void updateCallInfoCost(double cost)
        {
            if( cost < -0.5)
            {
                lblCost.Visible = false;
                return;
            }

            lblCost.Visible = true;
            lblCost.Text = cost.ToString("F2") + ConfigurationSettings.Default.CURRENCY_CHAR + "/min";
            lblCost.Left = (pnlMain.Width - lblCost.Width) / 2;
        }

        /// <summary>
        /// Strips the part from '@' on. A rate known to globalAccess updates the label at once;
        /// otherwise the rate is requested from rennoZaComponentsAccess.
        /// </summary>
        public void updateCallInfo_Second(String call_id)
        {
            if (string.IsNullOrEmpty(call_id))
                return;

            int aaa = call_id.IndexOf("@");
            if (aaa > 0)
                call_id = call_id.Substring(0, aaa);
            if( globalAccess != null )
            {
                double callCost = globalAccess.vgaCallCostNumber(call_id);
                if (callCost > -0.5)
                {
                    updateCallInfoCost(call_id, callCost);
                    return;
                }
            }
            if( rennoZaComponentsAccess != null )
                rennoZaComponentsAccess.getRatesNumber( call_id, null, null );
        }

        /// <summary>
        /// Records the form's screen position and the cursor's screen position. Screen coordinates
        /// stay correct while the form itself moves.
        /// </summary>
        private void formTitleBar_MouseDown( Object sender, MouseEventArgs e )
        {
            mf_move_mode = true;
            mf_OldControlPos = new Point( Location.X, Location.Y );
            mf_LastCursorPos = new Point( Cursor.Position.X, Cursor.Position.Y );
        }

        private void formTitleBar_MouseMove( Object sender, MouseEventArgs e )
        {
            if (!mf_move_mode)
                return;
            Point currCursorPos = new Point( Cursor.Position.X, Cursor.Position.Y );

            // New position is the start position plus the cursor delta. For example, a start at
            // (100, 100) with the cursor moved by (+30, -10) gives (130, 90).
            Location = new Point(
                mf_OldControlPos.X + currCursorPos.X - mf_LastCursorPos.X,
                mf_OldControlPos.Y + currCursorPos.Y - mf_LastCursorPos.Y);
        }

        private void formTitleBar_MouseUp( Object sender, MouseEventArgs e )
        {
            mf_move_mode = false;
        }

        /// <summary>
        /// Also wired to the attach label's click.
        /// </summary>
        private void btnFormClose_Click( Object sender, EventArgs e )
        {
            if (pxClsWantClose != null)
            {
                pxClsWantClose(this);
                return;
            }
            Close();
        }

        /// <summary>
        /// The maximized state uses a 28 px title bar with buttons 5 px down; other states use 23
        /// px with buttons at the top. Maximize and restore swap visibility.
        /// </summary>
        private void updateCaptionPosition()
        {
			if (windowState == FormWindowState.Maximized)
			{
                formTitleBar.Height = 28;
                btnFormClose.Top = 5;
			}
			else
			{
				formTitleBar.Height = 23;
				btnFormClose.Top = 0;
			}

            btnFormIcon.Top = btnFormClose.Top;
            btnFormMinimize.Top = btnFormClose.Top;
            btnFormMaximize.Top = btnFormClose.Top;
            btnFormRestore.Top = btnFormMaximize.Top;
            lblFormCaption.Top = btnFormClose.Top + 1;

            btnFormMaximize.Visible = (windowState != FormWindowState.Maximized);
            btnFormRestore.Visible = (windowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// Both the tracked field and the real WindowState are set, so updateCaptionPosition sees
        /// the new state on the resulting size change.
        /// </summary>
        private void btnFormRestore_Click( Object sender, EventArgs e )
        {
            windowState = FormWindowState.Normal;
            WindowState = FormWindowState.Normal;
        }

        private void btnFormMaximize_Click( Object sender, EventArgs e )
        {
            windowState = FormWindowState.Maximized;
            WindowState = FormWindowState.Maximized;
        }

        private void btnFormMinimize_Click( Object sender, EventArgs e )
        {
            windowState = FormWindowState.Minimized;
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between maximized and normal, like the maximize and restore buttons.
        /// </summary>
        private void formTitleBar_DoubleClick( Object sender, EventArgs e )
        {
            if (WindowState == FormWindowState.Maximized)
            {
                windowState = FormWindowState.Normal;
                WindowState = FormWindowState.Normal;
                return;
            }
            windowState = FormWindowState.Maximized;
            WindowState = FormWindowState.Maximized;
        }

        private void windowSizing_MouseDown( Object sender, MouseEventArgs e )
        {
            mf_resize_mode = true;
            mf_OldControlPos = new Point( Location.X, Location.Y );
            mf_LastCursorPos = new Point( Cursor.Position.X, Cursor.Position.Y );
            mf_OldControlSize = new Size( Width, Height );
            minimumSize_save = new Size( Width, Height );
        }

        /// <summary>
        /// Dragging the top border keeps the bottom edge fixed: the top moves by the cursor delta
        /// and the height changes by the opposite amount. For example, height 381 dragged up 20 px
        /// gives top -20 and height 401. A move that would go under MinimumSize height is ignored.
        /// </summary>
        private void windowSizing_MouseMove( Object sender, MouseEventArgs e )
        {
            if (!mf_resize_mode)
                return;
            Point currCursorPos = new Point( Cursor.Position.X, Cursor.Position.Y );

            if (mf_OldControlSize.Height - currCursorPos.Y + mf_LastCursorPos.Y < this.MinimumSize.Height )
            {
                return;
            }
            Location = new Point(
                mf_OldControlPos.X,
                mf_OldControlPos.Y + currCursorPos.Y - mf_LastCursorPos.Y);
            Size = new Size(
                mf_OldControlSize.Width,
                mf_OldControlSize.Height - currCursorPos.Y + mf_LastCursorPos.Y);

            // Repaints and pumps messages so the form redraws during the drag.
            Refresh();
            System.Windows.Forms.Application.DoEvents();
        }

        private void windowSizing_MouseUp( Object sender, MouseEventArgs e )
        {
            mf_resize_mode = false;
        }

        /// <summary>
        /// With invoke true, the resize is posted to pnlMain's message queue using the width and
        /// height computed now.
        /// </summary>
        public void updateVideoConferenceSize( Boolean invoke )
        {
            if (!invoke)
            {
                updateVideoConferenceSize(pnlMain.Width, pnlMain.Height - pnlTop.Height - controlsHeight);
                return;
            }
            pnlMain.BeginInvoke(new Action<int, int>(updateVideoConferenceSize), pnlMain.Width, pnlMain.Height - pnlTop.Height - controlsHeight);
        }

        /// <summary>
        /// The video panel spans the full width starting below pnlTop; the height passed in already
        /// excludes the top bar and the controls.
        /// </summary>
        public void updateVideoConferenceSize( int width, int height )
        {
            pnlConfVideo.Bounds = new Rectangle(0, pnlTop.Height, width, height);
        }

        /// <summary>
        /// e.Item carries the controls panel's new height.
        /// </summary>
        private void pnlCallControls_ControlsHeightChanged( Object sender, LabelEditEventArgs e )
        {
            controlsHeight = e.Item;
            pnlVolume.Hide();
            updateVideoConferenceSize(false);
        }

        internal void SetChatState( String callId, Boolean active )
        {
            pnlCallControls.SetChatState(callId, active);
        }

        /// <summary>
        /// Centers the popup 10 px above the controls. For example, 461 wide and 348 high with 41
        /// px controls gives (100, 227) for a 260 by 70 popup.
        /// </summary>
        public void updateAskVideoPosition()
        {
            pnlAskVideo.Location = new Point((pnlMain.Width - pnlAskVideo.Width) / 2, pnlMain.Height - pnlCallControls.Height - 10 - pnlAskVideo.Height);
        }

        /// <summary>
        /// Shows the ask-video popup only for a call in this window, and returns whether it was
        /// shown.
        /// </summary>
        public Boolean ShowAskVideo( AppCallInfo callInfo )
        {
            if (pnlCalls.ContainsKey(callInfo.call_id))
            {
                pnlAskVideo.SetCallInfo(callInfo);
                pnlAskVideo.Show();
                return true;
            }
            return false;
        }
    }
}
