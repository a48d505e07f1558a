/*
 * Renders a borderless, topmost pop-up for an incoming chat message by painting everything into
 * one bitmap that becomes the form's background image. Setting a message, through the constructor
 * or the Message property, calls Initialize, which redraws only when a message is present.
 * DrawMessageBox then paints the avatar, the shortened sender name, the first wrapped line of
 * message text with emoticons, and one presence icon for each contact profile. Layout values,
 * brushes and fonts live in static fields read from configuration settings and shared by every
 * instance. A click hands the stored number, the message Id and the contact to the handler
 * assigned through PopUpDelegate.
 */
namespace CallPopUps
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using SyraTia.Client;
    using SyraTia.Callpad;
    using Softphone;
    using RennoZa;
    using RennoZa.Common.Chat;
    using RennoZa.Common.Contacts;
    using RennoZa.Common.Enumerations;
    using RennoZa.GarsaRo.Chat.Helpers;
    using RennoZa.LanmeniaII.Properties;

    #endregion

    internal class PopUpMessageForm : Form
    {
        #region Constructors

        /// <summary>
        /// Height is set after InitializeComponent so the configured pop-up height replaces the
        /// 42-pixel client height set there.
        /// </summary>
        private PopUpMessageForm()
        {
            InitializeComponent();

            Height = PopUp_Height;
        }

        public PopUpMessageForm(int number, ChatMessage msg)
            : this()
        {
            // Both fields are stored before Initialize because the drawing code and the click
            // handler read them.
            _number = number;
            _msg = msg;

            Initialize();
        }

        #endregion

        #region Public Accessors

        /// <summary>
        /// Write-only; the click handler invokes it only when non-null, so leaving it unset makes
        /// clicks do nothing.
        /// </summary>
        public PopUpMessageClicked PopUpDelegate
        {
            set
            {
                _PopUpEvent = value;
            }
        }

        public string AvatarThumb
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public ChatMessage Message
        {
            get
            {
                return _msg;
            }
            // Assigning redraws the pop-up at once; assigning null leaves the previous image in
            // place because Initialize returns early.
            set
            {
                _msg = value;

                Initialize();
            }
        }

        public string SipUrl
        {
            get
            {
                // Falls back to an empty string when no message is set.
                return _msg != null ? _msg.Id : "";
            }
        }

        public int Number
        {
            get
            {
                return _number;
            }
        }

        #endregion

        #region External Implementation

        /// <summary>
        /// Expects _msg to be non-null, which Initialize checks before calling. The previous
        /// background bitmap is reused unless it is absent or narrower than the form, in which case
        /// a new 32-bit ARGB surface of Width by PopUp_Height is created.
        /// </summary>
        public void DrawMessageBox()
        {
            Bitmap image = null;

            if (BackgroundImage == null || Width > BackgroundImage.Width)
            {
                image = new Bitmap(Width, PopUp_Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            else
            {
                image = (Bitmap)BackgroundImage;
            }
            
            Graphics g = Graphics.FromImage(image);

            // Filling the whole bitmap first keeps a previous message's text and icons from
            // showing through when the bitmap is reused.
            g.FillRectangle(PopUp_Background, new Rectangle(new Point(0, 0), image.Size));

            // Draw picture
            Bitmap pict;
            int pictWidth = PopUp_AvatarLoc.Width, pictHeight = PopUp_AvatarLoc.Height;

            // The default avatar is used when there is no contact, no icon, or an icon with a zero
            // dimension; either image is rescaled to the avatar rectangle's size.
            if (_msg.Contact == null
                || _msg.Contact.AvatarIcon == null
                || _msg.Contact.AvatarIcon.Width < 1
                || _msg.Contact.AvatarIcon.Height < 1)
            {
                pict = new Bitmap(AppImages.popup_avatar_default(), new Size(pictWidth, pictHeight));
            }
            else
            {
                pict = new Bitmap(_msg.Contact.AvatarIcon, new Size(pictWidth, pictHeight));
            }

            g.DrawImage(pict, new Rectangle(PopUp_AvatarLoc.Left, PopUp_AvatarLoc.Top, pictWidth, pictHeight));

            // Draw user's name
            int NameWidth = Width - PopUp_TextLeft - PopUp_TextRight - PopUp_AvatarLoc.Width - PopUp_AvatarLoc.Left;
            // The text column starts right of the avatar plus the left margin and ends at the
            // right margin; a 210-pixel form with margins of 5 and a 32-pixel avatar at left 5
            // leaves 210-5-5-32-5 = 163 pixels.
            string NameShort = ShortStr(g, PopUp_Name_Font, NameWidth, _msg.DisplayName);

            g.DrawString(NameShort, PopUp_Name_Font, PopUp_Name_Brush, new PointF(PopUp_TextLeft + PopUp_AvatarLoc.Left + PopUp_AvatarLoc.Width, PopUp_NameLoc));

            // Draw user's subject
            string strSub = _msg.MessageText;

            NameWidth = Width - PopUp_TextLeft - PopUp_TextRight - PopUp_AvatarLoc.Width - PopUp_AvatarLoc.Left;

            // Message text is skipped when it is empty or the column is under 30 pixels wide. Only
            // the first line built by the splitter is drawn; any further wrapped lines are
            // dropped.
            if (NameWidth >= 30 && !string.IsNullOrEmpty(strSub))
            {
                TextSplitter msg = new TextSplitter();
                msg.Initialize();
                msg.Graphics = g;
                msg.Font = PopUp_Msg_Font;
                msg.MaxWidth = NameWidth;
                msg.EmoticonWidth = PopUp_Lethal;

                List<TextLine> msgParse = msg.BuildLines(strSub);
                // 80 percent of the height of "H" minus PopUp_Header gives the vertical offset for
                // emoticons; a 15-pixel font gives 12 - 18 = -6, so emoticons start 6 pixels above
                // the line top.
                float lFontHeight = g.MeasureString("H", PopUp_Msg_Font).Height * 0.8f;

                if (msgParse.Count > 0)
                {
                    int PosMSGX = PopUp_TextLeft + PopUp_AvatarLoc.Left + PopUp_AvatarLoc.Width;
                    int PosMSGY = PopUp_SubLoc;

                    TextLine line = msgParse[0];

                    float lFonHeightDif = lFontHeight - PopUp_Header;
                    float lPosDX;
                    float lPosDY;

                    for (int index = 0; index < line.Segments.Count; index++)
                    {
                        TextSegment lElem = line.Segments[index];

                        // Each segment carries its own x offset from the column start; text
                        // segments are drawn as strings, emoticon segments as images scaled to the
                        // segment width and PopUp_Header high, and other element types are
                        // ignored.
                        switch (lElem.ElementType)
                        {
                            case EnumChatElem.eclText:

                                g.DrawString(
                                    lElem.Text,
                                    PopUp_Msg_Font,
                                    PopUp_Sub_Brush,
                                    new PointF(PosMSGX + lElem.Offset, PosMSGY));
                                break;

                            case EnumChatElem.eclEmot:

                                Bitmap pictEmot = ChatHelpers.EmoticonImages.GetEmoticon(lElem.Emoticon.GetEmot());

                                lPosDX = PosMSGX + lElem.Offset;
                                lPosDY = PosMSGY + lFonHeightDif;

                                g.DrawImage(pictEmot, new RectangleF(lPosDX, lPosDY, lElem.Width, PopUp_Header));

                                break;
                        }
                    }
                }
            }

            ContactItemList<ContactItemProfile> pres;
            pres = _msg.Contact != null ? _msg.Contact.Profiles : null;

            // -1 means no active profile icon. A current profile index at or past the profile
            // count becomes 0, so index 3 with 2 profiles selects profile 0.
            int ActiveProf = -1;
            if (pres != null && pres.Count() > 0)
            {
                ActiveProf = _msg.Contact.CurrentProfile;
                ActiveProf = ActiveProf >= pres.Count() ? 0 : ActiveProf;
            }

            // X starts at the avatar's right edge and advances as each presence icon is placed.
            int X = PopUp_AvatarLoc.Left + PopUp_AvatarLoc.Width;

            		if (ActiveProf >= 0)
            		{
            			ContactItemProfile activeProfile = pres.itemAt(ActiveProf);
            			
                EnumContactState st = activeProfile.CurrentState;
                Bitmap icXOnline;
        				// Online and push states have their own icons; every other state uses the
        				// offline icon.
        				if (st == EnumContactState.ecsOnline)
        				{
        					icXOnline = AppImages.popup_state_online();
        				}
        				else if (st == EnumContactState.ecsPush)
        				{
        					icXOnline = AppImages.popup_state_push();
        				}
        				else
        				{
        					icXOnline = AppImages.popup_state_offline();
        				}
                // The active icon is centred horizontally on X and vertically on the form; X then
                // advances by the full icon width, so the next icon starts half an icon width
                // after this one ends.
                g.DrawImage(icXOnline, new Rectangle(X - icXOnline.Width / 2, (this.Height - icXOnline.Height) / 2, icXOnline.Width, icXOnline.Height));
            			X = X + icXOnline.Width;
            		}


            		// The remaining profiles, skipping the active index, get icons from the
            		// separate other-state set, placed left to right and centred vertically; the
            		// null check in the condition covers a message with no contact.
            		for (int k = 0; pres != null && k < pres.Count(); k++)
            		{
            			if (k != ActiveProf)
            			{
            				ContactItemProfile presX = pres.itemAt(k);
            				Bitmap icXOnlineOther;
            				if (presX.CurrentState == EnumContactState.ecsOnline)
            				{
            					icXOnlineOther = AppImages.popup_other_state_online();
            				}
            				else if (presX.CurrentState == EnumContactState.ecsPush)
            				{
            					icXOnlineOther = AppImages.popup_other_state_push();
            				}
            				else
            				{
            					icXOnlineOther = AppImages.popup_other_state_offline();
            				}
            				g.DrawImage(icXOnlineOther, new Rectangle(X, (Height - icXOnlineOther.Height) / 2, icXOnlineOther.Width, icXOnlineOther.Height));
            				X = X + icXOnlineOther.Width;
            			}
            		}

            // Refresh repaints immediately, and DoEvents processes pending window messages before
            // returning so the new image is shown.
            BackgroundImage = image;

            Refresh();

            Application.DoEvents();
        }

        #endregion

        #region Internal Logic

        /// <summary>
        /// Returns an empty string for null or empty text or a non-positive width. Each pass drops
        /// four characters and appends "...", a net loss of one, so "Alexander" becomes "Alexa..."
        /// and then "Alex...". It stops at four characters or fewer even if the text is still too
        /// wide, and text that already fits is returned unchanged.
        /// </summary>
        public string ShortStr(Graphics g, Font font, int newWidth, string source)
        {
            if (string.IsNullOrEmpty(source) || source.Length < 1 || newWidth <= 0)
            {
                return "";
            }

            string result = source;

            while (g.MeasureString(result, font).Width > newWidth && result.Length > 4)
            {
                // For short text
                result = result.Substring(0, result.Length - 4) + "...";
            }

            return result;
        }

        /// <summary>
        /// Redraws only when a message is set, since DrawMessageBox reads _msg without checking it.
        /// </summary>
        private void Initialize()
        {
            if (_msg == null)
            {
                return;
            }
            DrawMessageBox();
        }

        #region Form implementation

        private void PopUpMessageForm_Activated(object sender, EventArgs e)
        {
            Disactivated = true;
        }

        private void PopUpMessageForm_Deactivate(object sender, EventArgs e)
        {
            Disactivated = false;
        }

        private void WebComponent_MouseDown(object sender, MouseEventArgs e)
        {
            Point vCoordScreen;
            Control vCtrl = sender as Control;
            if (vCtrl != null)
            {
                vCoordScreen = vCtrl.PointToScreen(e.Location);
            }
        }

        /// <summary>
        /// Raises the assigned callback with this form, its number, the message Id, the sender
        /// contact and an empty string.
        /// </summary>
        private void PopUpMessageForm_Click(object sender, EventArgs e)
        {
            if (_PopUpEvent != null)
            {
                _PopUpEvent(
                    this,
                    new PopUpMessageEventArgs(_number, SipUrl, _msg.Contact, ""));
            }
        }

        #endregion

        #endregion

        #region Components Initialization

        /// <summary>
        /// Disposes only the designer container; the static brushes and fonts are shared by all
        /// instances and are not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is borderless, topmost and double-buffered; its manual start position means the
        /// caller sets its location. All four event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(216, 217, 219);
            this.ClientSize = new System.Drawing.Size(210, 42);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopUpFormMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lanmenia for Windows";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.PopUpMessageForm_Activated);
            this.Deactivate += new System.EventHandler(this.PopUpMessageForm_Deactivate);
            this.Click += new System.EventHandler(this.PopUpMessageForm_Click);
            this.MouseDown += new MouseEventHandler(WebComponent_MouseDown);

            this.ResumeLayout(false);
        }

        #endregion

        #region Private Members
        private System.ComponentModel.IContainer components;

        internal static int PopUp_Padding = 3;
        /// <summary>
        /// Passed to the text splitter as the width reserved for each emoticon.
        /// </summary>
        internal static int PopUp_Lethal = 18;

        /// <summary>
        /// Height used to draw emoticons and subtracted in their vertical offset.
        /// </summary>
        internal static int PopUp_Header = 18;

        /// <summary>
        /// The avatar's top margin is counted twice so it sits with equal space above and below; a
        /// top of 5 and a height of 32 give 42.
        /// </summary>
        internal static int PopUp_Height = 2 * RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC.Y + RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE.Height;

        /// <summary>
        /// Static brushes and fonts are created once when the type is initialized and are reused by
        /// every pop-up.
        /// </summary>
        internal static Brush PopUp_Background = new SolidBrush(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.POPUP_MESSAGE_BACKGROUND);
        internal static Brush PopUp_Name_Brush = new SolidBrush(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.POPUP_MESSAGE_NAME_COLOR);
        internal static Font PopUp_Name_Font = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.POPUP_MESSAGE_NAME_FONT;
        internal static Brush PopUp_Sub_Brush = new SolidBrush(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.POPUP_MESSAGE_SUB_COLOR);
        internal static Font PopUp_Msg_Font = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_SUB_FONT;

        /// <summary>
        /// The right edge of this rectangle anchors both the text column and the presence icons.
        /// </summary>
        internal static Rectangle PopUp_AvatarLoc = new Rectangle(RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC, RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE);

        internal static int PopUp_TextRight = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_TEXT_RIGHT;
        internal static int PopUp_TextLeft = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_TEXT_LEFT;

        internal static int PopUp_NameLoc = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_NAME_TOP;
        internal static int PopUp_SubLoc = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.MAIN_LIST_SUB_TOP;

        /// <summary>
        /// Not interpreted here; it is only returned by Number and passed back in the click
        /// arguments.
        /// </summary>
        private int _number;
        private ChatMessage _msg;

        private PopUpMessageClicked _PopUpEvent;

        public bool Disactivated;

        #endregion
    }
}
