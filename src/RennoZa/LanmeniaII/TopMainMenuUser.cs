/*
 * Builds a header strip that shows the user's avatar over a background bitmap, a status icon and a
 * one-line status comment that can be edited in place. setBackGroundImage stores the background
 * and calls Redraw, which crops it to the control and the inner frame, tints the frame, draws a
 * white square with the scaled avatar in it, and reloads the comment from AppCenter. Comment
 * editing swaps a label for a text box: Enter or OK commits through CleanUpUserComment and
 * CommentEdited, while Escape, Cancel or leaving the box restores the stored text. Avatar buttons
 * and clicks on the avatar only raise public events.
 */
namespace RennoZa.LanmeniaII
{
using RennoZa.LanmeniaII.Properties;
using RennoZa.App;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class TopMainMenuUser : DevExpress.XtraEditors.XtraUserControl
{
    private IContainer components;
    private PanelControl pnlInnerFrame;
    private LabelControl lblState;
    private PanelControl pnlCommentBck;
    private TextEdit txtComment;
    private LabelControl lblComment;
    private PanelControl pnlButtons;
    private LabelControl lblBtnAvatarFromCamera;
    private LabelControl lblBtnAvatarFromFile;
    private LabelControl lblBtnAvatarRemove;
    private LabelControl btnCommentCancel;
    private LabelControl btnCommentOK;
    private LabelControl btnCommentEdit;
    /// <summary>
    /// Avatar image loaded by SetAvatarFile; Redraw uses it only while AvatarEditAllowed is true.
    /// </summary>
    private Bitmap bmpAvatarBackground;
    /// <summary>
    /// Full background; Redraw crops regions from it, and a crop outside its bounds throws into
    /// Redraw's empty catch, leaving the previous drawing.
    /// </summary>
    private Bitmap bmpAvatar;
    private string sUserStatusImage;
    private string sTextMinuteEuro;
    public event LabelEditEventHandler CommentEdited;
    public event EventHandler ClickAvatar;
    public event EventHandler ClickEditAvatarFileFromCamera;
    public event EventHandler ClickEditAvatarFileFromFile;
    public event EventHandler ClickEditAvatarDelete;
    /// <summary>
    /// Alpha 100, lighter than the 0x80 (128) frame tint below.
    /// </summary>
    private Color clrCommentBackgrd = Color.FromArgb(100, 0x33, 0x33, 0x33);
    private Color clrCommentMarginBackgrd = Color.FromArgb(0x80, 0x33, 0x33, 0x33);
    private AppCenter appContext;
    private string sComment;
    private bool bEditAllowed;
    private bool bAvatarEditAllowed;
    /// <summary>
    /// Avatar square from the last Redraw, in inner-frame coordinates; pnlInnerFrame_Click
    /// hit-tests against it.
    /// </summary>
    public Rectangle bckrectAvatar;
    /// <summary>
    /// Last pointer position over pnlInnerFrame, kept because Click carries no coordinates.
    /// </summary>
    private Point mouseLocation;

    public TopMainMenuUser()
    {
        this.InitializeComponent();
        this.InitResource();
        this.Comment = "";
        // Runs Redraw, which assigns appContext and replaces the comment set above with the
        // configured status line.
        this.setBackGroundImage(Resources.XTRA_top_user_background);
        this.pnlCommentBck.BackColor = this.clrCommentBackgrd;
        // OK takes the edit button's slot because ShowCommentEditor never shows both; with Edit at
        // x 278 and width 20, Cancel lands at 258.
        this.btnCommentOK.Location = this.btnCommentEdit.Location;
        this.btnCommentCancel.Location = new Point(this.btnCommentOK.Left - this.btnCommentCancel.Width, this.btnCommentOK.Top);
        // Label runs from x 2 up to the edit button, 276 pixels with the designer positions.
        this.lblComment.Width = this.btnCommentEdit.Left - this.lblComment.Left;
        this.txtComment.Left = 0;
        // Text box spans from 0 to Cancel's left edge, 258 pixels.
        this.txtComment.Width = this.btnCommentCancel.Left - this.txtComment.Left;
    }

    internal void InitResource()
    {
        this.btnCommentEdit.ToolTip = Resources.Tooltip_Edit;
        this.btnCommentOK.ToolTip = Resources.Tooltip_OK;
        this.btnCommentCancel.ToolTip = Resources.Tooltip_Cancel;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.pnlInnerFrame = new DevExpress.XtraEditors.PanelControl();
        this.pnlButtons = new PanelControl();
        this.lblBtnAvatarRemove = new LabelControl();
        this.lblBtnAvatarFromFile = new LabelControl();
        this.lblBtnAvatarFromCamera = new LabelControl();
        this.lblState = new DevExpress.XtraEditors.LabelControl();
        this.pnlCommentBck = new DevExpress.XtraEditors.PanelControl();
        this.lblComment = new DevExpress.XtraEditors.LabelControl();
        this.txtComment = new DevExpress.XtraEditors.TextEdit();
        this.btnCommentEdit = new DevExpress.XtraEditors.LabelControl();
        this.btnCommentOK = new DevExpress.XtraEditors.LabelControl();
        this.btnCommentCancel = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.pnlInnerFrame)).BeginInit();
        this.pnlInnerFrame.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
        this.pnlButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlCommentBck)).BeginInit();
        this.pnlCommentBck.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).BeginInit();
        base.SuspendLayout();
        this.pnlInnerFrame.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlInnerFrame.Appearance.BackColor = Color.FromArgb(0xd6, 0x17, 0x5c);
        this.pnlInnerFrame.Appearance.Options.UseBackColor = true;
        this.pnlInnerFrame.BorderStyle = BorderStyles.NoBorder;
        this.pnlInnerFrame.Controls.Add(this.pnlButtons);
        this.pnlInnerFrame.Controls.Add(this.lblState);
        this.pnlInnerFrame.Location = new Point(0, 6);
        this.pnlInnerFrame.Name = "pnlInnerFrame";
        this.pnlInnerFrame.Size = new Size(300, 0x42);
        this.pnlInnerFrame.TabIndex = 6;
        this.pnlInnerFrame.Click += new EventHandler(this.pnlInnerFrame_Click);
        this.pnlInnerFrame.MouseMove += new MouseEventHandler(this.pnlInnerFrame_MouseMove);
        this.pnlButtons.Appearance.BackColor = Color.FromArgb(0x20, 0, 0, 0);
        this.pnlButtons.Appearance.Options.UseBackColor = true;
        this.pnlButtons.BorderStyle = BorderStyles.NoBorder;
        this.pnlButtons.Controls.Add(this.lblBtnAvatarRemove);
        this.pnlButtons.Controls.Add(this.lblBtnAvatarFromFile);
        this.pnlButtons.Controls.Add(this.lblBtnAvatarFromCamera);
        this.pnlButtons.Location = new Point(0x22, 7);
        this.pnlButtons.Name = "pnlButtons";
        this.pnlButtons.Size = new Size(0x16, 60);
        this.pnlButtons.TabIndex = 10;
        this.lblBtnAvatarRemove.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.lblBtnAvatarRemove.Appearance.ForeColor = Color.WhiteSmoke;
        this.lblBtnAvatarRemove.Appearance.HoverImage = Resources.XTRA_sm_trash_hover;
        this.lblBtnAvatarRemove.Appearance.Image = Resources.XTRA_sm_trash_normal;
        this.lblBtnAvatarRemove.Appearance.PressedImage = Resources.XTRA_sm_trash_pres;
        this.lblBtnAvatarRemove.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBtnAvatarRemove.Location = new Point(0, 0x25);
        this.lblBtnAvatarRemove.Name = "btnAvatarRemove";
        this.lblBtnAvatarRemove.Size = new Size(0x16, 20);
        this.lblBtnAvatarRemove.TabIndex = 9;
        this.lblBtnAvatarRemove.Click += new EventHandler(this.lblBtnAvatarRemove_Click);
        this.lblBtnAvatarFromFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblBtnAvatarFromFile.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.lblBtnAvatarFromFile.Appearance.ForeColor = Color.WhiteSmoke;
        this.lblBtnAvatarFromFile.Appearance.HoverImage = Resources.XTRA_sm_file_hover;
        this.lblBtnAvatarFromFile.Appearance.Image = Resources.XTRA_sm_file_normal;
        this.lblBtnAvatarFromFile.Appearance.PressedImage = Resources.XTRA_sm_file_pres;
        this.lblBtnAvatarFromFile.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBtnAvatarFromFile.Location = new Point(0, 20);
        this.lblBtnAvatarFromFile.Name = "btnAvatarFromFile";
        this.lblBtnAvatarFromFile.Size = new Size(0x16, 20);
        this.lblBtnAvatarFromFile.TabIndex = 9;
        this.lblBtnAvatarFromFile.Click += new EventHandler(this.lblBtnAvatarFromFile_Click);
        this.lblBtnAvatarFromCamera.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.lblBtnAvatarFromCamera.Appearance.ForeColor = Color.WhiteSmoke;
        this.lblBtnAvatarFromCamera.Appearance.HoverImage = Resources.XTRA_sm_camera_hover;
        this.lblBtnAvatarFromCamera.Appearance.Image = Resources.XTRA_sm_camera_normal;
        this.lblBtnAvatarFromCamera.Appearance.PressedImage = Resources.XTRA_sm_camera_pres;
        this.lblBtnAvatarFromCamera.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBtnAvatarFromCamera.BorderStyle = BorderStyles.NoBorder;
        this.lblBtnAvatarFromCamera.Location = new Point(0, 0);
        this.lblBtnAvatarFromCamera.Name = "btnAvatarFromCamera";
        this.lblBtnAvatarFromCamera.Size = new Size(0x16, 20);
        this.lblBtnAvatarFromCamera.TabIndex = 9;
        this.lblBtnAvatarFromCamera.Click += new EventHandler(this.lblBtnAvatarFromCamera_Click);
        this.lblState.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.lblState.Appearance.ForeColor = Color.WhiteSmoke;
        this.lblState.Appearance.Image = Resources.XTRA_sm_clear_normal;
        this.lblState.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblState.Location = new Point(0xa9, 0x19);
        this.lblState.Name = "lblState";
        this.lblState.Size = new Size(14, 14);
        this.lblState.TabIndex = 9;
        this.pnlCommentBck.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlCommentBck.Appearance.BackColor = Color.FromArgb(0xd6, 0x17, 0x5c);
        this.pnlCommentBck.Appearance.Options.UseBackColor = true;
        this.pnlCommentBck.BorderStyle = BorderStyles.NoBorder;
        this.pnlCommentBck.ContentImageAlignment = ContentAlignment.TopLeft;
        this.pnlCommentBck.Controls.Add(this.lblComment);
        this.pnlCommentBck.Controls.Add(this.txtComment);
        this.pnlCommentBck.Controls.Add(this.btnCommentCancel);
        this.pnlCommentBck.Controls.Add(this.btnCommentOK);
        this.pnlCommentBck.Controls.Add(this.btnCommentEdit);
        this.pnlCommentBck.Location = new Point(0, 0x48);
        this.pnlCommentBck.Name = "pnlCommentBck";
        this.pnlCommentBck.Size = new Size(300, 0x16);
        this.pnlCommentBck.TabIndex = 13;
        this.pnlCommentBck.Click += new EventHandler(this.FocusOnComment);
        this.lblComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lblComment.Appearance.Font = new Font("Segoe Print", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        this.lblComment.AutoEllipsis = true;
        this.lblComment.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblComment.Location = new Point(2, 1);
        this.lblComment.Name = "lblComment";
        this.lblComment.Size = new Size(0x65, 0x15);
        this.lblComment.TabIndex = 1;
        this.lblComment.Text = "labelControl1";
        this.lblComment.Click += new EventHandler(this.FocusOnComment);
        this.txtComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtComment.EditValue = "";
        this.txtComment.Location = new Point(0x77, 0);
        this.txtComment.Name = "txtComment";
        this.txtComment.Properties.Appearance.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
        this.txtComment.Properties.Appearance.Font = new Font("Segoe Print", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
        this.txtComment.Properties.Appearance.ForeColor = Color.White;
        this.txtComment.Properties.Appearance.Options.UseBackColor = true;
        this.txtComment.Properties.Appearance.Options.UseFont = true;
        this.txtComment.Properties.Appearance.Options.UseForeColor = true;
        this.txtComment.Properties.BorderStyle = BorderStyles.NoBorder;
        this.txtComment.Size = new Size(0x59, 0x18);
        this.txtComment.TabIndex = 0;
        this.txtComment.Visible = false;
        this.txtComment.KeyPress += new KeyPressEventHandler(this.txtCommentSIP_KeyPress);
        this.txtComment.Leave += new EventHandler(this.txtCommentSIP_Leave);
        this.btnCommentEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnCommentEdit.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.btnCommentEdit.Appearance.ForeColor = Color.WhiteSmoke;
        this.btnCommentEdit.Appearance.HoverImage = Resources.XTRA_labelminibutton_edit_01;
        this.btnCommentEdit.Appearance.Image = Resources.XTRA_labelminibutton_edit_02;
        this.btnCommentEdit.Appearance.PressedImage = Resources.XTRA_labelminibutton_edit_03;
        this.btnCommentEdit.AutoSizeMode = LabelAutoSizeMode.None;
        this.btnCommentEdit.BorderStyle = BorderStyles.NoBorder;
        this.btnCommentEdit.Location = new Point(0x116, 1);
        this.btnCommentEdit.Name = "btnCommentEdit";
        this.btnCommentEdit.Size = new Size(20, 20);
        this.btnCommentEdit.TabIndex = 9;
        this.btnCommentEdit.ToolTip = "edit";
        this.btnCommentEdit.Click += new EventHandler(this.FocusOnComment);
        this.btnCommentOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnCommentOK.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.btnCommentOK.Appearance.ForeColor = Color.WhiteSmoke;
        this.btnCommentOK.Appearance.HoverImage = Resources.XTRA_labelminibutton_check_01;
        this.btnCommentOK.Appearance.Image = Resources.XTRA_labelminibutton_check_02;
        this.btnCommentOK.Appearance.PressedImage = Resources.XTRA_labelminibutton_check_03;
        this.btnCommentOK.AutoSizeMode = LabelAutoSizeMode.None;
        this.btnCommentOK.BorderStyle = BorderStyles.NoBorder;
        this.btnCommentOK.Location = new Point(0x100, 1);
        this.btnCommentOK.Name = "btnCommentOK";
        this.btnCommentOK.Size = new Size(20, 20);
        this.btnCommentOK.TabIndex = 9;
        this.btnCommentOK.ToolTip = "OK";
        this.btnCommentOK.Click += new EventHandler(this.btnCommentOK_Click);
        this.btnCommentCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnCommentCancel.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
        this.btnCommentCancel.Appearance.ForeColor = Color.WhiteSmoke;
        this.btnCommentCancel.Appearance.HoverImage = Resources.XTRA_labelminibutton_no_01;
        this.btnCommentCancel.Appearance.Image = Resources.XTRA_labelminibutton_no_02;
        this.btnCommentCancel.Appearance.PressedImage = Resources.XTRA_labelminibutton_no_03;
        this.btnCommentCancel.AutoSizeMode = LabelAutoSizeMode.None;
        this.btnCommentCancel.BorderStyle = BorderStyles.NoBorder;
        this.btnCommentCancel.Location = new Point(0xe9, 1);
        this.btnCommentCancel.Name = "btnCommentCancel";
        this.btnCommentCancel.Size = new Size(20, 20);
        this.btnCommentCancel.TabIndex = 9;
        this.btnCommentCancel.ToolTip = "Cancel";
        this.btnCommentCancel.Click += new EventHandler(this.btnCommentCancel_Click);
        this.Appearance.BackColor = Color.White;
        this.Appearance.ForeColor = Color.White;
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleMode = AutoScaleMode.Inherit;
        this.BackgroundImageLayout = ImageLayout.None;
        base.Controls.Add(this.pnlCommentBck);
        base.Controls.Add(this.pnlInnerFrame);
        this.DoubleBuffered = true;
        base.Name = "TopMainMenuUser";
        base.Size = new Size(300, 100);
        base.Resize += new EventHandler(this.TopMainMenuUser_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.pnlInnerFrame)).EndInit();
        this.pnlInnerFrame.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
        this.pnlButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlCommentBck)).EndInit();
        this.pnlCommentBck.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).EndInit();
        base.ResumeLayout(false);
    }

    public string Comment
    {
        get
        {
            return this.sComment;
        }
        // Every assignment closes the editor, so a Redraw (for example on resize) drops any text
        // being typed.
        set
        {
            this.sComment = value;
            this.txtComment.Text = value;
            this.SetComment(value);
            this.ShowCommentEditor(false);
        }
    }

    public bool EditAllowed
    {
        get
        {
            return this.bEditAllowed;
        }
        set
        {
            this.bEditAllowed = value;
            this.ShowButtonPanel();
        }
    }

    public bool AvatarEditAllowed
    {
        get
        {
            return this.bAvatarEditAllowed;
        }
        set
        {
            this.bAvatarEditAllowed = value;
            // Dropping the loaded avatar makes Redraw fall back to the application's avatar or the
            // default image.
            if (!this.bAvatarEditAllowed && (this.bmpAvatarBackground != null))
            {
                this.bmpAvatarBackground = null;
            }
            this.ShowButtonPanel();
        }
    }

    public void ShowButtonPanel()
    {
        // Buttons appear only when both flags are true.
        this.pnlButtons.Visible = this.EditAllowed && this.AvatarEditAllowed;
    }

    public void SetAvatarFile(string sPath)
    {
        if (!string.IsNullOrEmpty(sPath))
        {
            try
            {
                // The pixels are copied into a second bitmap and the file-backed one is disposed,
                // so GDI+ stops holding the file open.
                using (Bitmap bitmap = new Bitmap(sPath))
                {
                    this.bmpAvatarBackground = new Bitmap(bitmap);
                }
            }
            catch
            {
                // An unreadable file clears the avatar, same as an empty path.
                this.bmpAvatarBackground = null;
            }
        }
        else
        {
            this.bmpAvatarBackground = null;
        }
        this.Redraw();
    }

    /// <summary>
    /// Nothing is drawn until a background bitmap exists.
    /// </summary>
    public void Redraw()
    {
        if (this.appContext == null)
        {
            this.appContext = AppCenter.Instance;
        }
        if (this.bmpAvatar != null)
        {
            Bitmap image = null;
            // Border width around the avatar, then the top offset of the white square.
            int num = 2;
            int num2 = 1;
            // Avatar side: frame height 66 minus 6 gives 60.
            int num4 = (this.pnlInnerFrame.Height - (2 * (num + num2)));
            int width = Math.Max(30, base.Width);
            int height = Math.Max(30, base.Height);
            try
            {
                Bitmap bitmap2 = this.bmpAvatar.Clone(new Rectangle(0, 0, width, height), this.bmpAvatar.PixelFormat);
                base.BackgroundImage = bitmap2;
                // Image order: with avatar editing, the loaded file or the default; otherwise the
                // application's avatar; the default as the last resort.
                if (this.AvatarEditAllowed)
                {
                    if (this.bmpAvatarBackground != null)
                    {
                        image = new Bitmap(this.bmpAvatarBackground);
                    }
                    else
                    {
                        image = new Bitmap(Resources._default, num4, num4);
                    }
                }
                if ((image == null) && (this.appContext != null))
                {
                    image = this.appContext.getUserAvatar();
                }
                if (image != null)
                {
                    // Scales whichever image was chosen to the avatar side.
                    image = new Bitmap(image, num4, num4);
                }
                else
                {
                    image = new Bitmap(Resources._default, num4, num4);
                }
                width = Math.Max(30, this.pnlInnerFrame.Width);
                height = Math.Max(30, this.pnlInnerFrame.Height);
                // Crop starts at the frame's Top so its image lines up with the background behind
                // it.
                Bitmap image1 = this.bmpAvatar.Clone(new Rectangle(0, this.pnlInnerFrame.Top, width, height), this.bmpAvatar.PixelFormat);
                Graphics graphics = Graphics.FromImage(image1);
                graphics.FillRectangle(new SolidBrush(this.clrCommentMarginBackgrd), new Rectangle(0, 0, image1.Width, image1.Height));
                // Centres the square: frame width 300 gives (300 - 60 - 4) / 2 = 118, so the
                // square is (118, 1, 64, 64) and the avatar is drawn at (120, 3).
                int x = ((image1.Width - num4) - (2 * num)) / 2;
                this.bckrectAvatar = new Rectangle(x, num2, num4 + (2 * num), num4 + (2 * num));
                graphics.FillRectangle(new SolidBrush(Color.White), this.bckrectAvatar);
                graphics.DrawImage(image, new Rectangle(x + num, num2 + num, num4, num4));
                this.pnlInnerFrame.Appearance.Image = image1;
                if (this.appContext != null)
                {
                    this.sUserStatusImage = this.appContext.getAppUser(0);
                }
                else
                {
                    this.sUserStatusImage = Resources.guideJaune;
                }
                if (this.appContext != null)
                {
                    // Reloads the comment on every redraw, which also hides the editor.
                    this.Comment = this.appContext.AppConf.UserStatusLine;
                }
                else
                {
                    this.Comment = "";
                }
                // Centres the 14-pixel status icon on the square's right edge: 118 + 4 + 60 - 7 -
                // 1 = 174.
                this.lblState.Left = ((x + (num * 2)) + num4) - (this.lblState.Width / 2) - 1;
                // Places the avatar buttons at the inner corner of the square, (120, 3) in the
                // example.
                this.pnlButtons.Left = this.bckrectAvatar.Left + num;
                this.pnlButtons.Top = this.bckrectAvatar.Top + num;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Formats a cost as exactly five characters after the currency symbol: 1.5 gives "1.500",
    /// 12.3456 gives "12.346" cut to "12.34".
    /// </summary>
    public void setCurrency(double fCost)
    {
        string s = fCost.ToString("F3");
        if (s.Length > 5)
        {
            s = s.Substring(0, 5);
        }
        while (s.Length < 5)
        {
            s = s + "0";
        }
        this.sTextMinuteEuro = RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.CURRENCY_CHAR + s;
    }

    /// <summary>
    /// True shows the text box with OK and Cancel; false shows the label with the edit button.
    /// </summary>
    private void ShowCommentEditor(bool bChange)
    {
        this.txtComment.Visible = bChange;
        this.lblComment.Visible = !bChange;
        this.btnCommentOK.Visible = bChange;
        this.btnCommentCancel.Visible = bChange;
        this.btnCommentEdit.Visible = !bChange;
        if (bChange)
        {
            this.txtComment.BringToFront();
            this.txtComment.Focus();
        }
    }

    private void CleanUpUserComment()
    {
        // Angle brackets are removed before the text is stored or passed on.
        this.txtComment.Text = this.txtComment.Text.Replace("<", "");
        this.txtComment.Text = this.txtComment.Text.Replace(">", "");
        this.sComment = this.txtComment.Text;
        this.SetComment(this.sComment);
        if (this.CommentEdited != null)
        {
            LabelEditEventArgs e = new LabelEditEventArgs(0, this.sComment);
            // After the handlers run, the text is read back from the configured status line; if it
            // differs from what was sent, the display reverts to the configured value. appContext
            // must be set here, which happens in Redraw.
            this.CommentEdited(this, e);
            this.sComment = this.appContext.AppConf.UserStatusLine;
            if (this.sComment != e.Label)
            {
                this.txtComment.Text = this.sComment;
                this.SetComment(this.sComment);
            }
        }
        this.ShowCommentEditor(false);
    }

    private void UndoUserCommentChange()
    {
        this.txtComment.Text = this.sComment;
        this.SetComment(this.sComment);
        this.ShowCommentEditor(false);
    }

    private void SetComment(string sStatusLine)
    {
        // Doubled so an ampersand shows literally rather than as a mnemonic prefix.
        this.lblComment.Text = sStatusLine.Replace("&", "&&");
    }

    private void txtCommentSIP_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter commits the edit.
        if (e.KeyChar == '\r')
        {
            this.CleanUpUserComment();
        }
        // Escape (0x1B) discards it.
        if (e.KeyChar == '\x001b')
        {
            this.UndoUserCommentChange();
        }
    }

    public void setBackGroundImage(Bitmap bckImage)
    {
        this.bmpAvatar = bckImage;
        this.Redraw();
    }

    /// <summary>
    /// Shared handler for the comment panel, the label and the edit button.
    /// </summary>
    private void FocusOnComment(object sender, EventArgs e)
    {
        this.ShowCommentEditor(true);
    }

    private void TopMainMenuUser_Resize(object sender, EventArgs e)
    {
        this.Redraw();
    }

    private void pnlInnerFrame_Click(object sender, EventArgs e)
    {
        // Only the X coordinate is tested, so a click anywhere in the square's column counts.
        if ((this.mouseLocation.X >= this.bckrectAvatar.Left) && (this.mouseLocation.X < (this.bckrectAvatar.X + this.bckrectAvatar.Width)))
        {
            if (this.ClickAvatar != null)
            {
                this.ClickAvatar(sender, e);
            }
        }
    }

    private void pnlInnerFrame_MouseMove(object sender, MouseEventArgs e)
    {
        this.mouseLocation = e.Location;
    }

    private void lblBtnAvatarFromCamera_Click(object sender, EventArgs e)
    {
        if (this.ClickEditAvatarFileFromCamera != null)
        {
            this.ClickEditAvatarFileFromCamera(sender, e);
        }
    }

    private void lblBtnAvatarFromFile_Click(object sender, EventArgs e)
    {
        if (this.ClickEditAvatarFileFromFile != null)
        {
            this.ClickEditAvatarFileFromFile(sender, e);
        }
    }

    private void lblBtnAvatarRemove_Click(object sender, EventArgs e)
    {
        if (this.ClickEditAvatarDelete != null)
        {
            this.ClickEditAvatarDelete(sender, e);
        }
    }

    /// <summary>
    /// Focus leaving the text box discards unsaved text, the same as Cancel.
    /// </summary>
    private void txtCommentSIP_Leave(object sender, EventArgs e)
    {
        this.UndoUserCommentChange();
    }

    private void btnCommentOK_Click(object sender, EventArgs e)
    {
        this.CleanUpUserComment();
    }

    private void btnCommentCancel_Click(object sender, EventArgs e)
    {
        this.UndoUserCommentChange();
    }
}
}
