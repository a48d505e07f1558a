/*
 * Renders a contact header strip for chat, history, voicemail and contact detail pages, using
 * WinForms and DevExpress controls. Setting Contact, or the no-contact fields, and then calling
 * updateView redraws the avatar, the name lines, the state icon and the button layout, in that
 * order. HeaderDetailType and EditMode pick which buttons are shown and where they sit;
 * showHeaderTypeChat, showHeaderTypeHistory, showHeaderTypeVoicemail and showHeaderTypeContact
 * position them right to left from btnDone's spot. Hovering the avatar runs a timer that grows the
 * control from BaseHeight to ExpandedHeight, and each resize recomputes the inner layout and
 * repaints the avatar. Most button clicks are passed on to subscribed events or to the global
 * access object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RennoZa.Common.Logger;
using RennoZa.App;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.GarsaRo.Common;

namespace SipExtension {
    internal partial class PanelDetailsCommonHeader : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Collapsed height of the control in pixels; the hover animation shrinks back to this
        /// value.
        /// </summary>
        public static int BaseHeight = 100;
        /// <summary>
        /// Expanded height reached while hovering, 100 + 30 = 130 pixels with the defaults.
        /// </summary>
        public static int ExpandedHeight = BaseHeight + 30;
        public static int AvatarMargin = 1;
        public static int FrameTop = 6;
        public static int CommentHeight = 28;
        /// <summary>
        /// Height of the buffer built by HiddenImageConvertion: 130 + 6 - 28 = 108 pixels with the
        /// defaults.
        /// </summary>
        public static int HiddenImageHeight = ExpandedHeight + FrameTop - CommentHeight;
        public static int AvatarBorderWidth = 2;
        /// <summary>
        /// Pixels added or removed per timer tick, so a full expand from 100 to 130 takes 10 ticks
        /// plus one final tick that stops the timer.
        /// </summary>
        public static int AnimationStep = 3;
        /// <summary>
        /// Height for which ApplyBaseHeight last laid out the inner panels; the layout and avatar
        /// repaint are skipped while the height is unchanged.
        /// </summary>
        private int currentRegionHeight = 0;
        /// <summary>
        /// Set while the control is animating towards ExpandedHeight; mouse enter and leave keep
        /// this and anim_mouse_off from both being true.
        /// </summary>
        private bool hoover = false;
        /// <summary>
        /// Set while the control is animating back down to BaseHeight.
        /// </summary>
        private bool anim_mouse_off = false;
        private bool editMode = false;
        private EnumDetailsHeaderType headerDetailType = EnumDetailsHeaderType.edhtUndefined;
        /// <summary>
        /// When true, the avatar, name and comment come from the noContact fields instead of
        /// contact.
        /// </summary>
        private bool noContactMode = false;
        private System.Drawing.Bitmap noContactAvatar = null;
        private string noContactState = "";
        private string noContactComment = "";
        private System.Drawing.Bitmap noContactOnlineAvatar;
        /// <summary>
        /// Result of the last HiddenImageConvertion, kept as the inner frame's content image.
        /// </summary>
        private System.Drawing.Bitmap hiddenImage;
        /// <summary>
        /// Avatar picture chosen by prepareAvatar and painted by drawAvatar; it is rebuilt on every
        /// drawAvatar call.
        /// </summary>
        private System.Drawing.Bitmap bckAvatar;
        private AppCenter appCenter;
        /// <summary>
        /// Contact shown by the header; many methods accept null and fall back to placeholder text
        /// and images.
        /// </summary>
        Contact contact = null;

        /// <summary>
        /// Tooltips are set before anything else so the buttons carry localized text from the first
        /// display.
        /// </summary>
        public PanelDetailsCommonHeader() {
            InitializeComponent();
            ChangeLanguage();
            appCenter = AppCenter.Instance;

            pnlCommentBck.BackColor = mainBckFrameColor;
        }

        /// <summary>
        /// Reassigns every button tooltip from the resource strings; call it again after the UI
        /// language changes. Several buttons share one string, for example all three delete
        /// buttons.
        /// </summary>
        internal void ChangeLanguage() {
            btnProfileBack.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnLineBack_ToolTip;
            btnProfileNext.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnLineNext_ToolTip;
            btnContactEdit.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnContactEdit_ToolTip;
            btnVoicemailChat.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnBackShow_ToolTip;
            btnHistoryChat.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnBackShow_ToolTip;
            btnChatChatFree.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnChat_ToolTip;
            btnVoicemailDelete.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnDelete_ToolTip;
            btnHistoryDelete.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnDelete_ToolTip;
            btnChatDetach.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnChatDetach_ToolTip;
            btnChatChatPaid.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnChatChatPaid_ToolTip;
            btnContactAdd.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnContactAdd_ToolTip;
            btnContact.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnContact_ToolTip;
            btnCallAudio.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnCall_ToolTip;
            btnChatDelete.ToolTip = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_btnDelete_ToolTip;
        }

        private IVippieIIGlobalAccess vippieIIGlobalAccess;
        /// <summary>
        /// Gives the call, contact, add-contact, detached-chat and send-message buttons their
        /// target; when it is null those clicks do nothing beyond the event paths.
        /// </summary>
        public IVippieIIGlobalAccess VippieIIGlobalAccess {
            get { return vippieIIGlobalAccess; }
            set { vippieIIGlobalAccess = value; }
        }

        private IHeaderContactClickListener panelClickListener;
        public IHeaderContactClickListener ClickListener {
            get { return panelClickListener; }
            set { panelClickListener = value; }
        }

        /// <summary>
        /// Raised by btnContactEdit, btnDelete, btnDone and btnCancel; btnDone raises BackClicked
        /// and btnCancel raises ContactBack. Both profile arrows raise ContactNextClicked.
        /// </summary>
        public event EventHandler ContactEditClick;
        public event EventHandler DeleteClicked;
        public event EventHandler BackClicked;
        public event EventHandler ContactBack;
        public event EventHandler ContactNextClicked;
        public event System.EventHandler CallSendMessage;
        public event System.EventHandler CallCallAudio;
        public event System.EventHandler CallCallVideo;

        /// <summary>
        /// Relayouts the buttons only when the value actually changes, so setting the same value
        /// twice causes no redraw.
        /// </summary>
        public bool EditMode {
            get { return editMode; }
            set {
                if (editMode != value) {
                    editMode = value;
                    updateModeView();
                }
            }
        }


        /// <summary>
        /// Unlike EditMode, every assignment reapplies the layout, even when the value is
        /// unchanged.
        /// </summary>
        [System.ComponentModel.DisplayName("HeaderType")]
        [System.ComponentModel.Category("Document Settings")]
        [System.ComponentModel.Description("Defines the type of header container")]
        [System.ComponentModel.Browsable(true)]
        public EnumDetailsHeaderType HeaderDetailType {
            get {
                return headerDetailType;
            }
            set {
                headerDetailType = value;
                ApplyHeaderDetailType();
            }
        }


        /// <summary>
        /// Only stores the flag; the view changes on the next updateView or the next call to one of
        /// its parts.
        /// </summary>
        public bool NoContactMode {
            get {
                return noContactMode;
            }
            set {
                noContactMode = value;
            }
        }

        /// <summary>
        /// no contact mode image
        /// </summary>
        public System.Drawing.Bitmap NoContactAvatar {
            get {
                return noContactAvatar;
            }
            set {
                noContactAvatar = value;
            }
        }

        public string GetFirstName() {
            return txtFirstName.Text;
        }

        public string GetLastName() {
            return txtLastName.Text;
        }

        /// <summary>
        /// no contact state line
        /// </summary>
        public string NoContactState {
            get {
                return noContactState;
            }
            set {
                noContactState = value;
            }
        }

        /// <summary>
        /// no contact comment line
        /// </summary>
        public string NoContactComment {
            get {
                return noContactComment;
            }
            set {
                noContactComment = value;
            }
        }

        /// <summary>
        /// Assigning also rebuilds the inner frame background through HiddenImageConvertion; null
        /// clears that background.
        /// </summary>
        public System.Drawing.Bitmap NoContactOnlineAvatar {
            get {
                return noContactOnlineAvatar;
            }
            set {
                noContactOnlineAvatar = value;
                HiddenImageConvertion(noContactOnlineAvatar);
            }
        }

        /// <summary>
        /// Displayed contact
        /// </summary>
        public Contact Contact {
            get {
                return contact;
            }
            // Null is ignored, so the header cannot be cleared back to no contact through this
            // setter.
            set {
                if (value == null) {
                    return;
                }
                // The stored instance is replaced only when the id or display name differs; a new
                // object with the same id and name is not stored, and the old object stays in use.
                // The view is not redrawn here.
                if (contact == null || contact.Id != value.Id || contact.DisplayName != value.DisplayName) {
                    contact = value;
                }
            }
        }

        /// <summary>
        /// Initialize Contact avatar image
        /// </summary>
        public void prepareAvatar() {
            CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): called");
            // Both branches copy their source into a new Bitmap, so bckAvatar is never the
            // resource or the contact's image itself.
            if (noContactMode) {
                CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): no contact mode entered");
                if (noContactAvatar != null) {
                    CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): noContactAvatar!=null");
                    bckAvatar = new Bitmap(noContactAvatar);
                } else {
                    bckAvatar = new Bitmap(ApplicationSkins.Properties.Resources.AvatarNoStatus);
                }
            } else {
                CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): contact mode entered");
                if (contact != null && contact.AvatarFull != null) {
                    CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): contact.avatar exists");
                    bckAvatar = new Bitmap(contact.AvatarFull);
                } else {
                    bckAvatar = new Bitmap(ApplicationSkins.Properties.Resources.AvatarNoStatus);
                }
            }
            CommonLogger.Debug("PanelDetailsCommonHeader, prepareAvatar(): finished");
        }

        /// <summary>
        /// Draw and assign avatar panel image from avatar image
        /// </summary>
        public void drawAvatar() {
            CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): called");
            // prepareAvatar runs first so bckAvatar matches the current mode and contact before
            // painting.
            prepareAvatar();
            try {
                Color backgroundColor = Color.White;
                Bitmap background;
                Graphics backgroundGraphics;
                // Uses the part of the inner frame image behind the avatar panel when that image
                // is larger than the panel's far edge in both directions; otherwise a plain bitmap
                // filled with the frame's back color is used.
                if (pnlInnerFrame.ContentImage != null && pnlInnerFrame.ContentImage.Width > pnlAvatar.Left + pnlAvatar.Width && pnlInnerFrame.ContentImage.Height > pnlAvatar.Top + pnlAvatar.Height) {
                    CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): trying to obtain frame from background");
                    Bitmap tmpBitmap = (Bitmap)pnlInnerFrame.ContentImage;
                    background = tmpBitmap.Clone(new System.Drawing.Rectangle(pnlAvatar.Location, pnlAvatar.Size), tmpBitmap.PixelFormat);
                    backgroundGraphics = System.Drawing.Graphics.FromImage(background);
                } else {
                    CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): creating brand new background");
                    background = new System.Drawing.Bitmap(pnlAvatar.Width, pnlAvatar.Height);
                    backgroundGraphics = System.Drawing.Graphics.FromImage(background);
                    backgroundGraphics.FillRectangle(new System.Drawing.SolidBrush(pnlInnerFrame.BackColor), new System.Drawing.Rectangle(0, 0, pnlAvatar.Width, pnlAvatar.Height));
                }
                CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): graphics succesfully prepared, filling recatngle");
                // The white square is Height by Height, while ApplyBaseHeight makes the avatar
                // panel 8 pixels wider than tall, so that right-hand strip keeps the background.
                backgroundGraphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), new System.Drawing.Rectangle(0, 0, pnlAvatar.Height, pnlAvatar.Height));

                CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): drawing avatar");
                // Insets the avatar by AvatarBorderWidth on every side to leave a white border;
                // for a 64-pixel-high panel the image is drawn at (2, 2) with size 60 by 60.
                backgroundGraphics.DrawImage(bckAvatar, new Rectangle(
                    AvatarBorderWidth, 
                    AvatarBorderWidth, 
                    pnlAvatar.Height - 2 * AvatarBorderWidth, 
                    pnlAvatar.Height - 2 * AvatarBorderWidth
                    ));
                backgroundGraphics.Flush();
                CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): assigning image");
                // A copy of the finished background is assigned to the panel.
                pnlAvatar.Appearance.Image = new Bitmap(background);
            } catch (System.Exception ex) {
                CommonLogger.Warn("PanelDetailsCommonHeader, drawAvatar(): error preparing avatar", ex);
                // Any drawing failure leaves the avatar panel without an image, and the panel is
                // still shown below.
                pnlAvatar.Appearance.Image = null;
            }
            
            // Runs after both the success and the failure path.
            pnlAvatar.Show();
            CommonLogger.Debug("PanelDetailsCommonHeader, drawAvatar(): finished");
        }

        /// <summary>
        /// Builds the row of profile dots between the back and next arrows, one dot per profile,
        /// and highlights the active ones.
        /// </summary>
        public void allocateProfileContorls() {
            // check if we have a contact
            int numProfiles = 0;
            if (contact != null) {
                numProfiles = contact.Profiles.Count();
                // A single profile is treated as none, so neither arrows nor dots appear for it;
                // the arrows need at least two profiles.
                if (numProfiles == 1) {
                    numProfiles = 0;
                }
            }

            // Setup scroll arrows
            btnProfileBack.Visible = numProfiles > 1;
            btnProfileNext.Visible = numProfiles > 1;

            // build up view
            while (numProfiles > lstbtnProfileIndicator.Count) {
                // Each new dot is sized to the active indicator image and parented to the inner
                // frame; it stays hidden until the loop below places it.
                DevExpress.XtraEditors.LabelControl lb = new DevExpress.XtraEditors.LabelControl();
                lb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
                lb.Size = ApplicationSkins.Properties.Resources.ProfileIndicatorActive.Size;
                lb.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                lb.Visible = false;
                lb.Parent = pnlInnerFrame;
                lstbtnProfileIndicator.Add(lb);
            }
            // Extra dots from a contact with more profiles are detached and disposed from the end
            // of the list until the count matches.
            while (numProfiles < lstbtnProfileIndicator.Count) {
                lstbtnProfileIndicator[lstbtnProfileIndicator.Count - 1].Parent = null;
                lstbtnProfileIndicator[lstbtnProfileIndicator.Count - 1].Dispose();
                lstbtnProfileIndicator.RemoveAt(lstbtnProfileIndicator.Count - 1);
            }

            // Places the back arrow so that the dots fit exactly between it and the next arrow;
            // with 3 profiles and dot width w, back.Left = next.Left - 3w - back.Width.
            btnProfileBack.Left = btnProfileNext.Left - ApplicationSkins.Properties.Resources.ProfileIndicatorActive.Width * lstbtnProfileIndicator.Count - btnProfileBack.Width;

            for (int i = 0; i < numProfiles; i++) {
                // A dot is active when its profile is Primary or is the current profile, so more
                // than one dot can be active at once.
                if (contact.Profiles.itemAt(i).Primary || contact.CurrentProfile == i) {
                    lstbtnProfileIndicator[i].Appearance.Image = ApplicationSkins.Properties.Resources.ProfileIndicatorActive;
                } else {
                    lstbtnProfileIndicator[i].Appearance.Image = ApplicationSkins.Properties.Resources.ProfileIndicatorInactive;
                }
                // The first dot starts at the back arrow's right edge, and each later dot follows
                // the previous one's right edge.
                if (i == 0) {
                    lstbtnProfileIndicator[i].Left = btnProfileBack.Left + btnProfileBack.Width;
                } else {
                    lstbtnProfileIndicator[i].Left = lstbtnProfileIndicator[i - 1].Left + lstbtnProfileIndicator[i - 1].Width;
                }
                lstbtnProfileIndicator[i].Top = btnProfileBack.Top;
                lstbtnProfileIndicator[i].Visible = true;
            }
        }

        /// <summary>
        /// Shorten string with an ellipsis until it fits the maximum width
        /// </summary>
        /// <param name="graphics">Linked graphics</param>
        /// <param name="font">Checked font</param>
        /// <param name="maxWidth">Maximum width in pixels</param>
        /// <param name="oldText">String which is checked and set</param>
        /// <returns>Shortened text</returns>
        public string addCharsToString(System.Drawing.Graphics graphics, System.Drawing.Font font, int maxWidth, string oldText) {
            // Null, empty text or a non-positive width gives an empty string.
            if (string.IsNullOrEmpty(oldText) || oldText.Length < 1 || maxWidth <= 0) {
                return "";
            }
            String newText = oldText;
            // Each pass drops four characters and adds three dots, a net loss of one, until the
            // text fits or is four characters long; for example "abcdefghij" becomes "abcdef...",
            // then "abcde...", and so on.
            while (graphics.MeasureString(newText, font).Width > maxWidth && newText.Length > 4) {
                newText = newText.Substring(0, newText.Length - 4) + "...";
            }
            return newText;
        }

        /// <summary>
        /// Update name and detail lines
        /// </summary>
        public void updateUsernameView() {
            // Compute widths available for the labels
            int maxLabelWidth = headerDetailType == EnumDetailsHeaderType.edhtContact ? btnProfileBack.Left - lblName.Left - 20 : this.Width - lblName.Left - 40;
            // On contact headers the name line stops 20 pixels before the profile back arrow, on
            // other headers 40 pixels before the right edge; the two detail lines get a fixed
            // 90-pixel right margin.
            int maxWidth = this.Width - lblName.Left - 90;

            if (noContactMode) {
                // Insert name
                lblName.Text = noContactState;
                lblLine02.Text = "";
                lblLine03.Text = "";

            } else {
                // The graphics object is used only for measuring text widths in addCharsToString.
                System.Drawing.Graphics graphics = this.CreateGraphics();

                // Without a contact the header shows the unsaved-changes resource text and returns
                // before profiles are read.
                if (contact == null) {
                    // Insert name
                    lblName.Text = RennoZa.GarsaRo.Properties.Resources.PanelDetailsCommonHeader_UpdateContactView_unsaved_changes;
                    lblLine02.Text = "";
                    lblLine03.Text = "";
                    return;
                }

                // are there any profiles
                if (contact.Profiles.Count() > 0) {
                    // Clamps the contact's CurrentProfile into range; for example, with 2 profiles
                    // an index of 5 becomes 1 and an index of -3 becomes 0.
                    if (contact.CurrentProfile < 0) {
                        contact.CurrentProfile = 0;
                    }
                    if (contact.CurrentProfile >= contact.Profiles.Count()) {
                        contact.CurrentProfile = contact.Profiles.Count() - 1;
                    }
                } else {
                    // No profiles forces the index to -1, which selects the display-name-only view
                    // below.
                    if (contact.CurrentProfile >= 0) {
                        contact.CurrentProfile = -1;
                    }
                }

                // With no profile selected only the display name is shown and both detail lines
                // are cleared.
                if (contact.CurrentProfile < 0) {
                    lblName.Text = addCharsToString(graphics, lblName.Font, maxLabelWidth, contact.DisplayName);
                    lblLine02.Text = "";
                    lblLine03.Text = "";
                } else {
                    // The space after the first name is added only when the first name is
                    // non-empty, and the comma between country and city only when both are
                    // non-empty.
                    ContactItemProfile profile = contact.Profiles.itemAt(contact.CurrentProfile);

                    // Insert name
                    lblName.Text = addCharsToString(graphics, lblName.Font, maxLabelWidth, profile.FirstName + (profile.FirstName.Length > 0 ? " " : "") + profile.LastName);


                    // Concat country and city
                    lblLine02.Text = addCharsToString(graphics, lblLine02.Font, maxWidth, profile.Country + (profile.Country.Length > 0 && profile.City.Length > 0 ? ", " : "") + profile.City);

                    // Third line shows the profile's email, shortened the same way as the other
                    // lines.
                    lblLine03.Text = addCharsToString(graphics, lblLine03.Font, maxWidth, profile.Email); 
                }
            }
        }

        /// <summary>
        /// Update State Line
        /// </summary>
        public void updateStateView() {
            // Ampersands are doubled so the label shows them literally instead of treating them as
            // mnemonic markers.
            if (noContactMode) {
                lblComment.Text = noContactComment.Replace("&", "&&");
            } else if (contact != null) {
                lblComment.Text = contact.StatusLine.Replace("&", "&&");
            }

            // When there is no contact the icon is offline even in no-contact mode, and in contact
            // mode the comment text keeps whatever it showed before.
            if (contact == null) {
                lblState.Appearance.Image = ApplicationSkins.Properties.Resources.StateOffline;
                return;
            }

            // Only online and push states get their own icons; every other state shows the offline
            // icon.
            switch (contact.CurrentState) {
                case EnumContactState.ecsOnline:
                    lblState.Appearance.Image = ApplicationSkins.Properties.Resources.StateOnline;
                    break;
                case EnumContactState.ecsPush:
                    lblState.Appearance.Image = ApplicationSkins.Properties.Resources.StatePush;
                    break;
                default:
                    lblState.Appearance.Image = ApplicationSkins.Properties.Resources.StateOffline;
                    break;
            }
        }

        /// <summary>
        /// Update whole view
        /// </summary>
        public void updateView() {
            // Show user names and status lines
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): called");
            // The avatar is drawn before the text lines, and the button layout is applied last,
            // after the name and state are known.
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): drawAvatar() calling");
            drawAvatar();
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): ApplyUsername() calling");
            updateUsernameView();
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): updateStateView() calling");
            updateStateView();
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): updateModeView() calling");
            updateModeView();
            CommonLogger.Debug("PanelDetailsCommonHeader, updateView(): finished");
       }

        /// <summary>
        /// Prepare darkened frame background from bitmap
        /// </summary>
        /// <param name="source">Background bitmap</param>
        public void HiddenImageConvertion(System.Drawing.Bitmap source) {
            // A null source clears the inner frame image, which also makes drawAvatar fall back to
            // a plain filled background.
            if (source == null) {
                pnlInnerFrame.ContentImage = null;
                return;
            }

            // take bitmap part
            int top = pnlInnerFrame.Top;
            // The buffer is as wide as the source and HiddenImageHeight tall, while the copied
            // slice runs from the inner frame's top to the source's bottom; a shorter slice leaves
            // black below it, and a taller one is cut off by the buffer. The source must be taller
            // than pnlInnerFrame.Top for the clone to succeed.
            int width = source.Width;
            int height = HiddenImageHeight;

            // create buffer bitmap
            hiddenImage = new Bitmap(width, height);

            // prepare drawing surface
            System.Drawing.Graphics graphics = Graphics.FromImage(hiddenImage);

            // hide source
            graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Black), new System.Drawing.Rectangle(0, 0, width, height));

            // create bitmap from avatar
            Bitmap avatarBitmap = source.Clone(new System.Drawing.Rectangle(0, top, source.Width, source.Height - top), source.PixelFormat);

            // The slice is drawn at the buffer's origin, so the source row at pnlInnerFrame.Top
            // lines up with the top of the inner frame.
            graphics.DrawImage(avatarBitmap, new System.Drawing.Rectangle(0, 0, avatarBitmap.Width, avatarBitmap.Height));

            // set dark color
            graphics.FillRectangle(new System.Drawing.SolidBrush(inactiveBckFrameColor), new System.Drawing.Rectangle(0, 0, width, height));

            // inactiveBckFrameColor is painted over the whole buffer after the slice, so the final
            // look depends on that color's alpha.
            graphics.Flush();

            // set to panel
            pnlInnerFrame.ContentImage = hiddenImage;

            // set background
            this.BackColor = source.GetPixel(width - 1, 0);
            // The control takes its back color from the source's top-right pixel and the inner
            // frame from the processed buffer's top-right pixel, so the edges around the images
            // blend in.
            pnlInnerFrame.BackColor = hiddenImage.GetPixel(hiddenImage.Width - 1, 0);
        }

        /// <summary>
        /// Every size change, including those from the hover animation, goes through
        /// ApplyBaseHeight.
        /// </summary>
        private void USRLineControl_Resize(object sender, EventArgs e) {
            ApplyBaseHeight(this.Height);
        }

        /// <summary>
        /// The cached-height check uses the argument, while the sizes below are computed from
        /// this.Height; the name lines are refreshed on every call either way.
        /// </summary>
        private void ApplyBaseHeight(int height) {
            if (currentRegionHeight != height) {
                // With Height 100, the inner frame becomes 100 - 28 - 6 = 66 pixels, and the
                // comment strip starts right below it.
                pnlInnerFrame.Height = this.Height - CommentHeight - FrameTop;
                pnlCommentBck.Top = pnlInnerFrame.Top + pnlInnerFrame.Height;
                // Avatar is 8 pixels wider than tall: for a 66-pixel frame it is 72 by 64.
                pnlAvatar.Size = new System.Drawing.Size(pnlInnerFrame.Height - 2 * AvatarMargin + 8, pnlInnerFrame.Height - 2 * AvatarMargin);
                // The state icon is centered vertically and straddles the right edge of the
                // avatar's square part.
                lblState.Location = new System.Drawing.Point(pnlAvatar.Height - lblState.Width / 2 - 1, (pnlAvatar.Height - lblState.Height) / 2);
                lblName.Left = pnlAvatar.Width + 10;
                lblLine02.Left = lblName.Left;
                lblLine03.Left = lblName.Left;
                drawAvatar();
                
                // Records the height so later calls at the same height skip the relayout and
                // repaint.
                currentRegionHeight = this.Height;
            }
            // Name lines are recomputed because their available width depends on the new layout.
            updateUsernameView();
        }

        /// <summary>
        /// currentHeight stays 0 when no resize is needed in this tick, and the final check skips
        /// resizing in that case.
        /// </summary>
        private void aTimer_Tick(object sender, EventArgs e) {
            int currentHeight = 0;

            // Growing is clamped to ExpandedHeight; the timer is stopped only on the tick that
            // finds the height already there. For example, 127 grows to 130, and the next tick
            // stops.
            if (hoover) {
                if (this.Height < ExpandedHeight) {
                    currentHeight = Math.Min(this.Height + AnimationStep, ExpandedHeight);
                }
                if (this.Height == ExpandedHeight) {
                    aTimer.Stop();
                    hoover = false;
                }
            }

            // Shrinking mirrors growing, clamped at BaseHeight, and stops on the tick after
            // reaching it.
            if (anim_mouse_off) {
                if (this.Height > BaseHeight) {
                    currentHeight = Math.Max(this.Height - AnimationStep, BaseHeight);
                }
                if (this.Height == BaseHeight) {
                    aTimer.Stop();
                    anim_mouse_off = false;
                }
            }

            if (currentHeight != 0) {
                // The layout is applied before the control's Height is changed; the Resize handler
                // then runs again with the new height.
                ApplyBaseHeight(currentHeight);
                this.Height = currentHeight;
            }
        }

        /// <summary>
        /// Edit mode suppresses the hover expansion.
        /// </summary>
        private void pnlAvatar_MouseEnter(object sender, EventArgs e) {
            if (editMode)
                return;
            // Clearing the shrink flag first keeps the two animation directions from both running
            // in the same tick.
            anim_mouse_off = false;
            hoover = true;
            aTimer.Start();
        }

        /// <summary>
        /// Leaving always starts the shrink, even in edit mode.
        /// </summary>
        private void pnlAvatar_MouseLeave(object sender, EventArgs e) {
            hoover = false;
            anim_mouse_off = true;
            aTimer.Start();
        }

        private void btnContactEdit_Click(object sender, EventArgs e) {
            if (ContactEditClick != null)
                ContactEditClick(sender, e);
        }

        private void btnDone_Click(object sender, EventArgs e) {
            if (BackClicked != null)
                BackClicked(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            if (ContactBack != null)
                ContactBack(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            if (DeleteClicked != null)
                DeleteClicked(sender, e);
        }

        /// <summary>
        /// Subscribers of CallCallAudio take precedence; the global access object is used only when
        /// nothing subscribed, and a false result is logged as a warning.
        /// </summary>
        private void btnCallAudio_Click(object sender, EventArgs e) {
            if (CallCallAudio != null)
                CallCallAudio(this, e);
            else if (vippieIIGlobalAccess != null) {
                if (!vippieIIGlobalAccess.vgaCallContactAudio(contact, false)) {
                    CommonLogger.Warn("PanelDetailsCommonHeader: btnAudio_Click: propblem with finding number for call");
                }
            }
        }

        /// <summary>
        /// Does nothing when no global access object is set; a false result is only logged.
        /// </summary>
        private void btnContactAdd_Click(object sender, EventArgs e) {
            if (vippieIIGlobalAccess != null) {
                if (!vippieIIGlobalAccess.vgaShowContactAdd(contact)) {
                    CommonLogger.Warn("PanelDetailsCommonHeader: btnAudio_Click: propblem with showing add contact");
                }
            }
        }

        /// <summary>
        /// Same pattern as the add-contact button, opening the existing contact instead.
        /// </summary>
        private void btnContact_Click(object sender, EventArgs e) {
            if (vippieIIGlobalAccess != null) {
                if (!vippieIIGlobalAccess.vgaShowContact(contact)) {
                    CommonLogger.Warn("PanelDetailsCommonHeader: btnAudio_Click: propblem with showing contact");
                }
            }
        }

        /// <summary>
        /// Moves to the next profile, wrapping around: with 3 profiles, index 2 becomes 0.
        /// </summary>
        private void btnProfileNext_Click(object sender, EventArgs e) {
            // The "Switching" marker in Custom1 blocks repeated clicks; this class sets it but
            // does not clear it. Contact must be non-null here.
            if (contact.Custom1 == "Switching") {
                return;
            }
            contact.Custom1 = "Switching";
            // Switching needs at least two profiles; the chosen profile becomes the only Primary
            // one.
            if (contact.Profiles.Count() > 1) {
                int current = contact.CurrentProfile + 1;
                if (current >= contact.Profiles.Count()) {
                    current = 0;
                }
                contact.CurrentProfile = current;
                for (int i = 0; i < contact.Profiles.Count(); i++) {
                    contact.Profiles.itemAt(i).Primary = i == current;
                }
            }
            // The event is raised even when no switch happened, so listeners can refresh the view.
            if (ContactNextClicked != null) ContactNextClicked(this, new System.EventArgs());
        }

        /// <summary>
        /// Mirror of the next arrow, moving backwards with wraparound.
        /// </summary>
        private void btnProfileBack_Click(object sender, EventArgs e) {
            if (contact.Custom1 == "Switching") {
                return;
            }
            contact.Custom1 = "Switching";
            if (contact.Profiles.Count() > 1) {
                // With 3 profiles, index 0 becomes -1 and wraps to 2.
                int current = contact.CurrentProfile - 1;
                if (current < 0) {
                    current = contact.Profiles.Count() - 1;
                }
                contact.CurrentProfile = current;
                for (int i = 0; i < contact.Profiles.Count(); i++) {
                    contact.Profiles.itemAt(i).Primary = i == current;
                }
            }
            if (ContactNextClicked != null) ContactNextClicked(this, new System.EventArgs());
        }


        /// <summary>
        /// Undefined or unknown header types leave the buttons as they are.
        /// </summary>
        public void updateModeView() {
            switch (headerDetailType) {
                default:
                    break;
                case EnumDetailsHeaderType.edhtChat:
                    showHeaderTypeChat();
                    break;
                case EnumDetailsHeaderType.edhtHistory:
                    showHeaderTypeHistory();
                    break;
                case EnumDetailsHeaderType.edhtVoicemail:
                    showHeaderTypeVoicemail();
                    break;
                case EnumDetailsHeaderType.edhtContact:
                    showHeaderTypeContact();
                    break;
            }
        }

        /// <summary>
        /// Lays out chat buttons right to left from btnDone's position, which is used as an anchor
        /// even though btnDone itself is hidden.
        /// </summary>
        public void showHeaderTypeChat() {
            btnDone.Visible = false;

            // set up buttons positions
            btnChatDelete.Location = btnDone.Location;
            // Detach sits at the top-right corner with a 5-pixel margin, separate from the row.
            btnChatDetach.Location = new Point(this.Width - btnChatDetach.Width - 5, 0);
            btnContact.Location = new Point(btnChatDelete.Left - btnContact.Width, btnDone.Top);
            btnContactAdd.Location = btnContact.Location;
            btnCallAudio.Location = new Point(btnContact.Left - btnCallAudio.Width, btnCallAudio.Top);
            btnChatChatPaid.Location = new Point(btnCallAudio.Left - btnChatChatPaid.Width, btnCallAudio.Top);
            // Paid and free chat buttons share one spot; at most one of them is made visible
            // below.
            btnChatChatFree.Location = btnChatChatPaid.Location;

            // visibility
            btnChatDelete.Visible = !editMode;
            // The contact and add-contact buttons share one spot too; a known contact shows the
            // contact button, an unknown one shows add, and a null contact shows both.
            btnChatDetach.Visible = !editMode;
            if (editMode) {
                btnContact.Visible = false;
                btnContactAdd.Visible = false;
            } else {
                btnContact.Visible = contact == null || !contact.Unknown;
                btnContactAdd.Visible = contact == null || contact.Unknown;
            }


            // numberOK becomes true only for a known contact whose MessageChannel uses a profile,
            // whose channel index is within the profile count, and whose profile HasInt; isInt
            // then copies the channel's UseInt.
            bool numberOK = false;
            bool isInt = false;


            if (contact != null && !contact.Unknown) {

                ContactChanellSelection selected = contact.MessageChannel;
                if (selected != null) {
                    if (selected.UseProfile && contact.Profiles.Count() > selected.ChanellIndex) {
                        ContactItemProfile p = contact.Profiles.itemAt(selected.ChanellIndex);
                        if (p.HasInt) {
                            numberOK = true;
                            isInt = selected.UseInt;
                        }
                    }
                }
            }
            // The state icon is shown only for a known contact.
            lblState.Visible = contact != null && !contact.Unknown;
            // Paid is shown when a usable profile exists and the channel is not set to UseInt, and
            // free when it is; in edit mode neither is shown.
            btnChatChatPaid.Visible = !editMode && numberOK && !isInt;
            btnChatChatFree.Visible = editMode ? false : numberOK && isInt;
            btnCallAudio.Visible = !editMode;
        }

        /// <summary>
        /// Same right-to-left layout as chat, with the history delete and chat buttons in place of
        /// the chat-specific ones.
        /// </summary>
        public void showHeaderTypeHistory() {
            // set up buttons positions
            btnHistoryDelete.Location = btnDone.Location;
            btnContact.Location = new Point(btnHistoryDelete.Left - btnContact.Width, btnDone.Top);
            btnContactAdd.Location = btnContact.Location;
            if (editMode) {
                btnContact.Visible = false;
                btnContactAdd.Visible = false;
            } else {
                btnContact.Visible = contact == null || !contact.Unknown;
                btnContactAdd.Visible = contact == null || contact.Unknown;
            }

            // for history
            btnCallAudio.Visible = !editMode;
            btnCallAudio.Location = new Point(btnContact.Left - btnCallAudio.Width, btnContact.Top);
            // The chat button is placed using btnChatChatPaid's width, not its own.
            btnHistoryChat.Location = new Point(btnCallAudio.Left - btnChatChatPaid.Width, btnCallAudio.Top);
            btnDone.Visible = false;
            btnCancel.Visible = false;

            // common
            btnHistoryChat.Visible = !editMode;
            btnHistoryDelete.Visible = !editMode;
            lblState.Visible = contact != null && !contact.Unknown;
        }

        /// <summary>
        /// In edit mode the name label and detail lines give way to two 150-pixel text boxes filled
        /// from the contact, or left empty when there is none.
        /// </summary>
        public void showHeaderTypeContact() {
            if (editMode) {
                txtFirstName.Width = 150;
                txtLastName.Width = 150;
                txtFirstName.Text = contact != null ? contact.FirstName : "";
                txtLastName.Text = contact != null ? contact.LastName : "";
            } 
            lblName.Visible = !editMode;
            txtFirstName.Visible = editMode;
            txtLastName.Visible = editMode;

            lblLine02.Visible = !editMode;
            lblLine03.Visible = !editMode;

            // for contact bottom
            btnContactEdit.Location = btnDone.Location;
            // Cancel sits just left of the edit button, and Done appears only in edit mode.
            btnCancel.Location = new Point(btnContactEdit.Left - btnCancel.Width, btnDone.Top);
            btnContactEdit.Visible = !editMode;
            btnCancel.Visible = editMode;
            btnDone.Visible = editMode;


            // Profile arrows and dots are rebuilt after the buttons are placed, because they
            // depend on the current contact's profiles.
            allocateProfileContorls();
        }

        /// <summary>
        /// Layout matches history, with the voicemail delete and chat buttons.
        /// </summary>
        public void showHeaderTypeVoicemail() {
            // set up buttons positions
            btnVoicemailDelete.Location = btnDone.Location;
            btnContact.Location = new Point(btnVoicemailDelete.Left - btnContact.Width, btnDone.Top);
            btnContactAdd.Location = btnContact.Location;
            if (editMode) {
                btnContact.Visible = false;
                btnContactAdd.Visible = false;
            } else {
                btnContact.Visible = contact == null || !contact.Unknown;
                btnContactAdd.Visible = contact == null || contact.Unknown;
            }

            // for voicemail
            btnCallAudio.Visible = !editMode;
            btnCallAudio.Location = new Point(btnContact.Left - btnCallAudio.Width, btnCallAudio.Top);
            // Like history, the chat button is placed using btnChatChatPaid's width.
            btnVoicemailChat.Location = new Point(btnCallAudio.Left - btnChatChatPaid.Width, btnCallAudio.Top);
            btnDone.Visible = false;
            btnCancel.Visible = false;

            // common
            btnVoicemailDelete.Visible = !editMode;
            btnVoicemailChat.Visible = !editMode;
            lblState.Visible = contact != null && !contact.Unknown;
        }

        /// <summary>
        /// First hides the buttons that belong to every other header type, then shows the current
        /// type's layout.
        /// </summary>
        public void ApplyHeaderDetailType() {
            if (headerDetailType != EnumDetailsHeaderType.edhtChat) {
                btnChatChatPaid.Visible = false;
                btnChatChatFree.Visible = false;
                btnChatDelete.Visible = false;
                btnChatDetach.Visible = false;
            } else {
                showHeaderTypeChat();
            }
            if (headerDetailType != EnumDetailsHeaderType.edhtHistory) {
                btnHistoryDelete.Visible = false;
                btnHistoryChat.Visible = false;
            } else {
                showHeaderTypeHistory();
            }
            if (headerDetailType != EnumDetailsHeaderType.edhtVoicemail) {
                btnVoicemailDelete.Visible = false;
                btnVoicemailChat.Visible = false;
            } else {
                showHeaderTypeVoicemail();
            }
            // Non-contact types return here, so the profile arrows and edit controls stay hidden
            // for them.
            if (headerDetailType != EnumDetailsHeaderType.edhtContact) {
                btnCancel.Visible = false;
                btnContactEdit.Visible = false;
                btnProfileNext.Visible = false;
                btnProfileBack.Visible = false;
                return;
            }
            // Contact headers hide the contact, add and call buttons before the contact layout is
            // applied.
            btnContactAdd.Visible = false;
            btnContact.Visible = false;
            btnCallAudio.Visible = false;
            showHeaderTypeContact();
        }

        /// <summary>
        /// Needs both a global access object and a contact.
        /// </summary>
        private void btnChatDetach_Click(object sender, EventArgs e) {
            if (vippieIIGlobalAccess != null && contact != null) {
                vippieIIGlobalAccess.vgaStartDetachedChat(contact);
            }
        }

        private void btnChatChatPaid_Click(object sender, EventArgs e) {
            if (contact != null && !contact.Unknown && contact.MessageChannel != null) {
                // The paid button switches the message channel to UseInt, the setting under which
                // showHeaderTypeChat shows the free button instead.
                contact.MessageChannel.UseInt = true;
                // Only a PanelDetails parent is asked to refresh its sidebar line; the header's
                // own buttons are not relaid out here.
                if (this.Parent != null && this.Parent is DetailPanels.PanelDetails) {
                    (this.Parent as DetailPanels.PanelDetails).UpdateSidebarLine();
                }
            }
        }

        /// <summary>
        /// Reverse of the paid button: clears UseInt and refreshes the parent's sidebar line.
        /// </summary>
        private void btnChatChatFree_Click(object sender, EventArgs e) {
            if (contact != null && !contact.Unknown && contact.MessageChannel != null) {
                contact.MessageChannel.UseInt = false;
                if (this.Parent != null && this.Parent is DetailPanels.PanelDetails) {
                    (this.Parent as DetailPanels.PanelDetails).UpdateSidebarLine();
                }
            }
        }

        /// <summary>
        /// Opens the send-message view for the contact with empty text, and needs both a global
        /// access object and a contact.
        /// </summary>
        private void btnVoicemailChat_Click(object sender, EventArgs e) {
            if (vippieIIGlobalAccess != null && contact != null) {
                vippieIIGlobalAccess.vgaShowSendMessage(contact, "");
            }
        }
    }
}
