/*
 * A chat input bar that switches between two modes: a normal one-line bar with a sliding
 * attachment menu, emoticon and send buttons, and a paid mode with a multi-line box whose
 * empty-state prompt shows what a message costs. The host sets the global access and API client,
 * then calls SetNumber, which looks up the cost and, if none is known yet, asks the API client for
 * rates; OnRatesNumber and UpdateMessageCost then refresh the prompt only while the number still
 * matches. SetPaidMode, SetMenuEnabled and every resize run UpdateLayout, and a timer slides the
 * menu in or out while the message panel refits after each step. Button clicks and key presses are
 * passed on to the host as events.
 */
using System;

using DevExpress.XtraEditors;
using RennoZa.Common.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RennoZa.LanmeniaII.Controls
{
    partial class MessageDetailsMenu : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with this control as sender when a send button or a menu show/hide button is
        /// clicked, and on each key press in the normal text box.
        /// </summary>
        public event EventHandler UserActivity;

        public event EventHandler EmoticonsClick;

        /// <summary>
        /// Raised by either send button and by Enter in the normal text box; the sender is the
        /// clicked button or the text box.
        /// </summary>
        public event EventHandler SendClick;

        public event EventHandler PhotoClick;

        public event EventHandler VoiceClick;

        public event EventHandler FromFileClick;

        public event EventHandler MovieClick;

        /// <summary>
        /// Raised for every key press in the normal text box except Enter.
        /// </summary>
        public event EventHandler Typing;

        /// <summary>
        /// Height used outside paid mode; the default of 31 matches the 31-pixel-high buttons.
        /// </summary>
        private int _heightNormal = 31;

        /// <summary>
        /// Height used in paid mode; the default of 77 matches the paid panel's designer height.
        /// </summary>
        private int _heightPaid = 77;

        private bool _compactPaidPanel;

        /// <summary>
        /// Passed on as isAppContact by SetNumber and OnRatesNumber, which picks which hint
        /// SetPaidPrompt appends.
        /// </summary>
        private bool _isAppContact;

        /// <summary>
        /// Picks which input set is visible, which height applies and which box GetMessageText
        /// reads.
        /// </summary>
        private bool _paidMode;

        private bool _menuEnabled = true;

        /// <summary>
        /// The state the slide animation is moving toward, not where the menu currently is; the
        /// timer moves pnlMenu toward it until it reaches an end.
        /// </summary>
        protected bool menuOpen;

        /// <summary>
        /// Last number passed to SetNumber, with anything from "@" onward removed; cost updates for
        /// any other number are dropped.
        /// </summary>
        private string _number = "";

        /// <summary>
        /// Pixels moved per timer tick. With the 50 ms interval and the 155-pixel menu, opening
        /// from -155 reaches -5 after 15 ticks and is clamped to 0 on the 16th.
        /// </summary>
        private static int MenuSlideStep = 10;

        private RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess _globalAccess;

        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient _apiClient;

        private IContainer components;

        private LabelControl btnSend;

        private LabelControl btnMenuShow;

        private LabelControl btnEmoticons;

        private PanelTilesFromImageHor pnlMessage;

        private TextEdit txtMessage;

        private LabelControl btnMenuHide;

        private LabelControl btnPhoto;

        private LabelControl btnVoice;

        private LabelControl btnMovie;

        private PanelControl pnlMenu;

        private PanelControl pnlMessagePaid;

        private MemoEdit txtMessagePaid;

        private LabelControl btnSendPaid;

        private LabelControl btnFromFile;

        private PanelControl pnlMessagePaidInner;

        /// <summary>
        /// Drives the menu slide; SetMenuOpen and the menu buttons start it, and its Tick handler
        /// stops it at either end.
        /// </summary>
        private Timer tmrOpenClose;

        private Timer tmrMessage;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GetGlobalAccess()
        {
            return _globalAccess;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess value)
        {
            _globalAccess = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient GetApiClient()
        {
            return _apiClient;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetApiClient(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value)
        {
            _apiClient = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetHeightNormal()
        {
            return _heightNormal;
        }

        /// <summary>
        /// The height is applied now only in normal mode; in paid mode it is just stored until
        /// SetPaidMode(false). A changed height fires Resize, which reruns UpdateLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHeightNormal(int value)
        {
            _heightNormal = value;
            if (!_paidMode)
            {
                Height = _heightNormal;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetCompactPaidPanel()
        {
            return _compactPaidPanel;
        }

        /// <summary>
        /// Compact mode drops the 5-pixel left padding and keeps the 5-pixel top padding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCompactPaidPanel(bool value)
        {
            _compactPaidPanel = value;
            if (_compactPaidPanel)
            {
                pnlMessagePaid.Padding = new Padding(0, 5, 0, 0);
            }
            else
            {
                pnlMessagePaid.Padding = new Padding(5, 5, 0, 0);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetHeightPaid()
        {
            return _heightPaid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHeightPaid(int value)
        {
            _heightPaid = value;
            if (_paidMode)
            {
                Height = _heightPaid;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetIsAppContact()
        {
            return _isAppContact;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetIsAppContact(bool value)
        {
            _isAppContact = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetPaidMode()
        {
            return _paidMode;
        }

        /// <summary>
        /// The height is set before UpdateLayout so the normal-mode buttons are centred against the
        /// new height. The explicit call still covers the case where the height does not change and
        /// Resize never fires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPaidMode(bool value)
        {
            _paidMode = value;
            if (_paidMode)
            {
                Height = _heightPaid;
            }
            else
            {
                Height = _heightNormal;
            }
            UpdateLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetMenuEnabled()
        {
            return _menuEnabled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMenuEnabled(bool value)
        {
            _menuEnabled = value;
            UpdateLayout();
        }

        /// <summary>
        /// btnMenuHide is not toggled here because it sits inside pnlMenu, whose visibility covers
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateLayout()
        {
            pnlMessagePaid.Visible = _paidMode;
            txtMessagePaid.Visible = _paidMode;
            btnSendPaid.Visible = _paidMode;
            btnMenuShow.Visible = !_paidMode && _menuEnabled;
            btnEmoticons.Visible = !_paidMode;
            pnlMenu.Visible = !_paidMode;
            pnlMessage.Visible = !_paidMode;
            txtMessage.Visible = !_paidMode;
            btnSend.Visible = !_paidMode;
            if (_paidMode)
            {
                pnlMessagePaid.Dock = DockStyle.Fill;
            }
            else
            {
                // Centres the row vertically, for example Height 41 with a 31-pixel button gives
                // Top 5, and Height 31 gives 0.
                btnMenuShow.Top = (Height - btnMenuShow.Height) / 2;
                btnMenuHide.Top = btnMenuShow.Top;
                btnEmoticons.Top = btnMenuShow.Top;
                pnlMenu.Top = btnMenuShow.Top;
                pnlMessage.Top = btnMenuShow.Top;
                btnSend.Top = btnMenuShow.Top;
                // With the menu disabled, the show button is hidden and the emoticon button moves
                // to the left edge in its place.
                if (_menuEnabled)
                {
                    btnEmoticons.Left = btnMenuShow.Left + btnMenuShow.Width;
                }
                else
                {
                    btnEmoticons.Left = 0;
                }
                LayoutMessagePanel();
            }
        }

        /// <summary>
        /// Only the box for the current mode is read, so text typed in the hidden box is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetMessageText()
        {
            if (_paidMode)
            {
                return txtMessagePaid.Text;
            }
            return txtMessage.Text;
        }

        /// <summary>
        /// Both boxes are set so the text survives a mode switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMessageText(string value)
        {
            txtMessagePaid.Text = value;
            txtMessage.Text = value;
        }

        /// <summary>
        /// Appends only to the normal-mode box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendMessage(string text)
        {
            txtMessage.Text += text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MessageDetailsMenu()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // Starts the menu fully hidden past the left edge, at -155 with the designer width.
            pnlMenu.Left = -pnlMenu.Width;
            UpdateLayout();
            ApplyTexts();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyTexts()
        {
            SetPaidPrompt(-1, false);
            btnFromFile.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatFromFileTooltip();
            btnMovie.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatMovieTooltip();
            btnVoice.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatVoiceTooltip();
            btnPhoto.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatPhotoTooltip();
            btnMenuShow.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatMenuShowTooltip();
            btnEmoticons.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatEmoticonsTooltip();
            btnSend.ToolTip = RennoZa.LanmeniaII.Properties.Resources.GetChatSendTooltip();
        }

        /// <summary>
        /// The message panel starts at whichever lies further right, the emoticon button's right
        /// edge or the sliding menu's right edge, and stretches to the send button. For example, at
        /// width 382 with the menu hidden, left is 62 and the width is 382 - 62 - 33 = 287; with
        /// the menu open, left is 155 and the width is 194.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutMessagePanel()
        {
            int left = Math.Max(btnEmoticons.Left + btnEmoticons.Width, pnlMenu.Left + pnlMenu.Width);
            SuspendLayout();
            pnlMessage.Bounds = new Rectangle(left, pnlMessage.Top, base.Width - left - btnSend.Width, pnlMessage.Height);
            // Processes pending window messages so each new position is painted during the
            // timer-driven slide.
            Application.DoEvents();
            ResumeLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MessageDetailsMenu_Resize(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        /// <summary>
        /// Does nothing if the menu is already in or heading to that state, and raises no
        /// UserActivity. Restarting the timer mid-slide reverses the direction, because each tick
        /// reads menuOpen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMenuOpen(bool open)
        {
            if (menuOpen != open)
            {
                menuOpen = open;
                tmrOpenClose.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEmoticons_Click(object sender, EventArgs e)
        {
            if (EmoticonsClick != null)
            {
                EmoticonsClick(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            if (PhotoClick != null)
            {
                PhotoClick(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnVoice_Click(object sender, EventArgs e)
        {
            if (VoiceClick != null)
            {
                VoiceClick(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnMovie_Click(object sender, EventArgs e)
        {
            if (MovieClick != null)
            {
                MovieClick(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFromFile_Click(object sender, EventArgs e)
        {
            if (FromFileClick != null)
            {
                FromFileClick(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (SendClick != null)
            {
                SendClick(sender, e);
            }
            if (UserActivity != null)
            {
                UserActivity(this, e);
            }
        }

        /// <summary>
        /// Ignored while the menu is already open or opening.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnMenuShow_Click(object sender, EventArgs e)
        {
            if (menuOpen)
            {
                return;
            }
            menuOpen = true;
            tmrOpenClose.Start();
            if (UserActivity != null)
            {
                UserActivity(this, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnMenuHide_Click(object sender, EventArgs e)
        {
            if (!menuOpen)
            {
                return;
            }
            menuOpen = false;
            tmrOpenClose.Start();
            if (UserActivity != null)
            {
                UserActivity(this, e);
            }
        }

        /// <summary>
        /// Each tick moves pnlMenu one step toward the end that menuOpen selects, clamping to 0
        /// when opening or to -Width when closing. For example, closing from 0 with width 155
        /// reaches -150 after 15 ticks and is clamped to -155 on the 16th, which stops the timer.
        /// The message panel is reflowed after every step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrOpenClose_Tick(object sender, EventArgs e)
        {
            int left;
            if (menuOpen)
            {
                left = pnlMenu.Left + MenuSlideStep;
                if (left >= 0)
                {
                    left = 0;
                    tmrOpenClose.Stop();
                }
            }
            else
            {
                left = pnlMenu.Left - MenuSlideStep;
                if (left <= -pnlMenu.Width)
                {
                    left = -pnlMenu.Width;
                    tmrOpenClose.Stop();
                }
            }
            pnlMenu.Left = left;
            LayoutMessagePanel();
        }

        /// <summary>
        /// UserActivity receives the original KeyPressEventArgs before the key is classified. Enter
        /// ('\r') raises SendClick with the text box as sender and fresh EventArgs, and e.Handled
        /// is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (UserActivity != null)
            {
                UserActivity(this, e);
            }
            if (e.KeyChar == '\r')
            {
                if (SendClick != null)
                {
                    SendClick(sender, new EventArgs());
                }
            }
            else if (Typing != null)
            {
                Typing(this, new EventArgs());
            }
        }

        /// <summary>
        /// Any cost above -0.5 counts as known, so -1 leaves the amount out. For example, a cost of
        /// 0.2 gives the prompt, then " 0.20" plus the currency character, then ".", then the
        /// chosen hint with $APPLICATION_NAME_SHORT filled in, then "!". The designer makes the
        /// memo show this prompt while it is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPaidPrompt(double cost, bool isAppContact)
        {
            string prompt = RennoZa.LanmeniaII.Properties.Resources.GetMessageCostPrompt();
            if (cost > -0.5)
            {
                prompt = prompt + " " + cost.ToString("F2") + RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.CURRENCY_CHAR;
            }
            prompt += ".";
            if (isAppContact)
            {
                prompt = prompt + " " + RennoZa.LanmeniaII.Properties.Resources.GetMessageCostAppContactHint().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT) + "!";
            }
            else
            {
                prompt = prompt + " " + RennoZa.LanmeniaII.Properties.Resources.GetMessageCostInviteHint().Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT) + "!";
            }
            txtMessagePaid.Properties.NullValuePrompt = prompt;
        }

        /// <summary>
        /// Updates are dropped when there is no global access, or when the number differs from
        /// _number, so a late reply for an earlier contact cannot overwrite the current prompt. Any
        /// cost of -0.5 or below becomes -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateMessageCost(string number, double cost, bool isAppContact)
        {
            if (_globalAccess == null)
            {
                return;
            }
            if (number != _number)
            {
                return;
            }
            if (cost > -0.5)
            {
                SetPaidPrompt(cost, isAppContact);
                return;
            }
            SetPaidPrompt(-1, isAppContact);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetNumber(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return;
            }
            int at = number.IndexOf("@");
            if (at > 0)
            {
                number = number.Substring(0, at);
            }
            _number = number;
            if (_globalAccess != null)
            {
                double cost = _globalAccess.vgaMessageCostNumber(number);
                if (cost > -0.5)
                {
                    UpdateMessageCost(number, cost, _isAppContact);
                    return;
                }
                UpdateMessageCost(number, -1, _isAppContact);
            }
            // Reached only when global access is missing or reported no known cost; OnRatesNumber
            // receives the reply.
            if (_apiClient != null)
            {
                _apiClient.getRatesNumber(number, new Action<RennoZa.GarsaRo.WebApi.Rates.WebApiRates>(OnRatesNumber), this);
            }
        }

        /// <summary>
        /// Responses other than 200, or with null rates, are ignored. The cost is not read from the
        /// response but looked up again through global access for the response's number, and
        /// UpdateMessageCost discards it unless that number is still current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRatesNumber(RennoZa.GarsaRo.WebApi.Rates.WebApiRates response)
        {
            if (response.ResCode == 200 && response.GetRates() != null)
            {
                response.GetRates();
                string number = response.GetNumber();
                if (_globalAccess != null)
                {
                    UpdateMessageCost(number, _globalAccess.vgaMessageCostNumber(number), _isAppContact);
                }
            }
        }

        /// <summary>
        /// components owns both timers, so disposing it releases them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. pnlMenu holds the hide button and the four attachment buttons at
        /// 31-pixel spacing, btnSendPaid shares btnSend_Click so it also raises SendClick and
        /// UserActivity, and Resize is wired to rerun UpdateLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new global::RennoZa.Common.BlankResourceManager(typeof(MessageDetailsMenu));
            pnlMenu = new PanelControl();
            btnFromFile = new LabelControl();
            btnMovie = new LabelControl();
            btnVoice = new LabelControl();
            btnPhoto = new LabelControl();
            btnMenuHide = new LabelControl();
            btnMenuShow = new LabelControl();
            btnEmoticons = new LabelControl();
            btnSend = new LabelControl();
            pnlMessagePaid = new PanelControl();
            pnlMessagePaidInner = new PanelControl();
            btnSendPaid = new LabelControl();
            txtMessagePaid = new MemoEdit();
            pnlMessage = new PanelTilesFromImageHor();
            txtMessage = new TextEdit();
            tmrOpenClose = new Timer(components);
            tmrMessage = new Timer(components);
            ((ISupportInitialize)(pnlMenu)).BeginInit();
            pnlMenu.SuspendLayout();
            ((ISupportInitialize)(pnlMessagePaid)).BeginInit();
            pnlMessagePaid.SuspendLayout();
            ((ISupportInitialize)(pnlMessagePaidInner)).BeginInit();
            pnlMessagePaidInner.SuspendLayout();
            ((ISupportInitialize)(txtMessagePaid.Properties)).BeginInit();
            ((ISupportInitialize)(pnlMessage)).BeginInit();
            pnlMessage.SuspendLayout();
            ((ISupportInitialize)(txtMessage.Properties)).BeginInit();
            SuspendLayout();
            // 
            // pnlMenu
            // 
            pnlMenu.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            pnlMenu.Appearance.Options.UseBackColor = true;
            pnlMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlMenu.Controls.Add(btnFromFile);
            pnlMenu.Controls.Add(btnMovie);
            pnlMenu.Controls.Add(btnVoice);
            pnlMenu.Controls.Add(btnPhoto);
            pnlMenu.Controls.Add(btnMenuHide);
            pnlMenu.Location = new Point(63, 0);
            pnlMenu.Name = "pnlMenu";
            pnlMenu.Size = new Size(155, 31);
            pnlMenu.TabIndex = 13;
            // 
            // btnFromFile
            // 
            btnFromFile.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatFromFileHover();
            btnFromFile.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatFromFile();
            btnFromFile.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatFromFilePressed();
            btnFromFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnFromFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnFromFile.Location = new Point(124, 0);
            btnFromFile.Margin = new Padding(0);
            btnFromFile.Name = "btnFromFile";
            btnFromFile.Size = new Size(31, 31);
            btnFromFile.TabIndex = 13;
            btnFromFile.Click += new EventHandler(btnFromFile_Click);
            // 
            // btnMovie
            // 
            btnMovie.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatMovieHover();
            btnMovie.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatMovie();
            btnMovie.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatMoviePressed();
            btnMovie.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnMovie.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnMovie.Location = new Point(93, 0);
            btnMovie.Margin = new Padding(0);
            btnMovie.Name = "btnMovie";
            btnMovie.Size = new Size(31, 31);
            btnMovie.TabIndex = 13;
            btnMovie.Click += new EventHandler(btnMovie_Click);
            // 
            // btnVoice
            // 
            btnVoice.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatVoiceHover();
            btnVoice.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatVoice();
            btnVoice.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatVoicePressed();
            btnVoice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnVoice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnVoice.Location = new Point(62, 0);
            btnVoice.Margin = new Padding(0);
            btnVoice.Name = "btnVoice";
            btnVoice.Size = new Size(31, 31);
            btnVoice.TabIndex = 13;
            btnVoice.Click += new EventHandler(btnVoice_Click);
            // 
            // btnPhoto
            // 
            btnPhoto.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatPhotoHover();
            btnPhoto.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatPhoto();
            btnPhoto.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatPhotoPressed();
            btnPhoto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnPhoto.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnPhoto.Location = new Point(31, 0);
            btnPhoto.Margin = new Padding(0);
            btnPhoto.Name = "btnPhoto";
            btnPhoto.Size = new Size(31, 31);
            btnPhoto.TabIndex = 13;
            btnPhoto.Click += new EventHandler(btnPhoto_Click);
            // 
            // btnMenuHide
            // 
            btnMenuHide.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatMenuHover();
            btnMenuHide.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatMenu();
            btnMenuHide.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatMenuPressed();
            btnMenuHide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnMenuHide.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnMenuHide.Location = new Point(0, 0);
            btnMenuHide.Margin = new Padding(0);
            btnMenuHide.Name = "btnMenuHide";
            btnMenuHide.Size = new Size(31, 31);
            btnMenuHide.TabIndex = 13;
            btnMenuHide.Click += new EventHandler(btnMenuHide_Click);
            // 
            // btnMenuShow
            // 
            btnMenuShow.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatMenuHover();
            btnMenuShow.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatMenu();
            btnMenuShow.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatMenuPressed();
            btnMenuShow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnMenuShow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnMenuShow.Location = new Point(0, 0);
            btnMenuShow.Margin = new Padding(0);
            btnMenuShow.Name = "btnMenuShow";
            btnMenuShow.Size = new Size(31, 31);
            btnMenuShow.TabIndex = 13;
            btnMenuShow.Click += new EventHandler(btnMenuShow_Click);
            // 
            // btnEmoticons
            // 
            btnEmoticons.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatEmoticonsHover();
            btnEmoticons.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatEmoticons();
            btnEmoticons.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatEmoticonsPressed();
            btnEmoticons.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnEmoticons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnEmoticons.Location = new Point(31, 0);
            btnEmoticons.Margin = new Padding(0);
            btnEmoticons.Name = "btnEmoticons";
            btnEmoticons.Size = new Size(31, 31);
            btnEmoticons.TabIndex = 13;
            btnEmoticons.Click += new EventHandler(btnEmoticons_Click);
            // 
            // btnSend
            // 
            btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSend.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatSendHover();
            btnSend.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatSend();
            btnSend.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatSendPressed();
            btnSend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnSend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnSend.Location = new Point(348, 0);
            btnSend.Margin = new Padding(0);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(33, 31);
            btnSend.TabIndex = 13;
            btnSend.Click += new EventHandler(btnSend_Click);
            // 
            // pnlMessagePaid
            // 
            pnlMessagePaid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            pnlMessagePaid.Appearance.Options.UseBackColor = true;
            pnlMessagePaid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlMessagePaid.Controls.Add(pnlMessagePaidInner);
            pnlMessagePaid.Location = new Point(0, 47);
            pnlMessagePaid.Margin = new Padding(0);
            pnlMessagePaid.Name = "pnlMessagePaid";
            pnlMessagePaid.Padding = new Padding(5, 5, 0, 0);
            pnlMessagePaid.Size = new Size(381, 77);
            pnlMessagePaid.TabIndex = 14;
            // 
            // pnlMessagePaidInner
            // 
            pnlMessagePaidInner.Appearance.BackColor = System.Drawing.Color.White;
            pnlMessagePaidInner.Appearance.Options.UseBackColor = true;
            pnlMessagePaidInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlMessagePaidInner.Controls.Add(btnSendPaid);
            pnlMessagePaidInner.Controls.Add(txtMessagePaid);
            pnlMessagePaidInner.Dock = DockStyle.Fill;
            pnlMessagePaidInner.Location = new Point(5, 5);
            pnlMessagePaidInner.Margin = new Padding(0);
            pnlMessagePaidInner.Name = "pnlMessagePaidInner";
            pnlMessagePaidInner.Size = new Size(376, 72);
            pnlMessagePaidInner.TabIndex = 14;
            // 
            // btnSendPaid
            // 
            btnSendPaid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSendPaid.Appearance.HoverImage = ApplicationSkins.Properties.Resources.GetChatSendPaidHover();
            btnSendPaid.Appearance.Image = ApplicationSkins.Properties.Resources.GetChatSendPaid();
            btnSendPaid.Appearance.PressedImage = ApplicationSkins.Properties.Resources.GetChatSendPaidHover();
            btnSendPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            btnSendPaid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnSendPaid.Location = new Point(354, 55);
            btnSendPaid.Margin = new Padding(0);
            btnSendPaid.Name = "btnSendPaid";
            btnSendPaid.Size = new Size(17, 13);
            btnSendPaid.TabIndex = 13;
            btnSendPaid.Click += new EventHandler(btnSend_Click);
            // 
            // txtMessagePaid
            // 
            txtMessagePaid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMessagePaid.Location = new Point(21, 8);
            txtMessagePaid.Name = "txtMessagePaid";
            txtMessagePaid.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            txtMessagePaid.Properties.Appearance.Options.UseFont = true;
            txtMessagePaid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtMessagePaid.Properties.NullValuePromptShowForEmptyValue = true;
            txtMessagePaid.Properties.ScrollBars = ScrollBars.None;
            txtMessagePaid.Size = new Size(330, 56);
            txtMessagePaid.TabIndex = 16;
            // 
            // pnlMessage
            // 
            pnlMessage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            pnlMessage.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlMessage.Appearance.Image")));
            pnlMessage.Appearance.Options.UseBackColor = true;
            pnlMessage.Appearance.Options.UseImage = true;
            pnlMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlMessage.Controls.Add(txtMessage);
            pnlMessage.Location = new Point(220, 0);
            pnlMessage.Margin = new Padding(0);
            pnlMessage.MarginLeft = 20;
            pnlMessage.MarginRight = 20;
            pnlMessage.Name = "pnlMessage";
            pnlMessage.Size = new Size(134, 31);
            pnlMessage.TabIndex = 14;
            pnlMessage.WholeImage = ApplicationSkins.Properties.Resources.GetChatMessageBackground();
            // 
            // txtMessage
            // 
            txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMessage.EditValue = "";
            txtMessage.Location = new Point(10, 5);
            txtMessage.Name = "txtMessage";
            txtMessage.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            txtMessage.Properties.Appearance.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtMessage.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            txtMessage.Properties.Appearance.Options.UseBackColor = true;
            txtMessage.Properties.Appearance.Options.UseFont = true;
            txtMessage.Properties.Appearance.Options.UseForeColor = true;
            txtMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            txtMessage.Size = new Size(113, 20);
            txtMessage.TabIndex = 15;
            txtMessage.KeyPress += new KeyPressEventHandler(txtMessage_KeyPress);
            // 
            // tmrOpenClose
            // 
            tmrOpenClose.Interval = 50;
            tmrOpenClose.Tick += new EventHandler(tmrOpenClose_Tick);
            // 
            // tmrMessage
            // 
            tmrMessage.Interval = 4000;
            // 
            // MessageDetailsMenu
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            Appearance.Options.UseBackColor = true;
            Controls.Add(btnSend);
            Controls.Add(pnlMenu);
            Controls.Add(pnlMessagePaid);
            Controls.Add(pnlMessage);
            Controls.Add(btnMenuShow);
            Controls.Add(btnEmoticons);
            DoubleBuffered = true;
            Name = "MessageDetailsMenu";
            Size = new Size(382, 124);
            this.Resize += new EventHandler(MessageDetailsMenu_Resize);
            ((ISupportInitialize)(pnlMenu)).EndInit();
            pnlMenu.ResumeLayout(false);
            ((ISupportInitialize)(pnlMessagePaid)).EndInit();
            pnlMessagePaid.ResumeLayout(false);
            ((ISupportInitialize)(pnlMessagePaidInner)).EndInit();
            pnlMessagePaidInner.ResumeLayout(false);
            ((ISupportInitialize)(txtMessagePaid.Properties)).EndInit();
            ((ISupportInitialize)(pnlMessage)).EndInit();
            pnlMessage.ResumeLayout(false);
            ((ISupportInitialize)(txtMessage.Properties)).EndInit();
            ResumeLayout(false);

        }
    }
}
