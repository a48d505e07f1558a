/*
 * A borderless chat window for one contact draws its own title bar and resizable top edge, and
 * hands message display, history and input to an embedded ChatMessagesPanel. SetContact has to run
 * before the state and status members, because UpdateStateImage and OnContactStatusChanged read
 * the contact without a null check. The GlobalAccess and ChatHandler setters pass their values on
 * to the panel. Moving and top-edge resizing are done by hand: mouse-down handlers capture the
 * form and cursor positions, and mouse-move handlers apply the cursor's offset from them.
 */
namespace RennoZa.GarsaRo.Forms
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Runtime.CompilerServices;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using RennoZa.Common.Contacts;
    using DevExpress.XtraBars.Ribbon;
    using RennoZa.GarsaRo.Common;
    using RennoZa.GarsaRo.Controls;
    using RennoZa.Common.Chat;
    using RennoZa.Common.Enumerations;
    using RennoZa.GarsaRo.Properties;
    using DevExpress.Utils;
    using RennoZa.App;
    using System.Windows.Forms;
    using ApplicationSkins;

  internal partial class FormChat : RibbonForm
  {
    private AppCenter appCenter;
    /// <summary>
    /// Called with this form and a flag, false from the close button and true from the attach
    /// button; when no handler is set, both buttons close the form directly.
    /// </summary>
    public Action<FormChat, bool> CloseRequested;
    /// <summary>
    /// Set by the mouse-down handlers and cleared by the mouse-up handlers; the matching move
    /// handler does nothing while its flag is false.
    /// </summary>
    public bool IsDragging;
    public bool IsResizing;

    /// <summary>
    /// Form location at mouse-down; both the drag and the top-edge resize start from it.
    /// </summary>
    public Point DragStartLocation;

    public Point DragStartCursor;

    /// <summary>
    /// Size at the start of a top-edge resize; each new height is worked out from this, not from
    /// the current size.
    /// </summary>
    public Size ResizeStartSize;

    public Size ResizeCurrentSize;
    private IVippieIIGlobalAccess globalAccess;
    private ChatHandler chatHandler;
    private DateTime createdAt;
    public string ContactId;
    protected Contact contact;
    /// <summary>
    /// Copy of the window state that the maximize, restore, minimize and double-click handlers set;
    /// UpdateTitleBarLayout reads this copy instead of base.WindowState.
    /// </summary>
    private FormWindowState windowState;
    private IContainer components;
    private ChatMessagesPanel pnlMessages;
    private PanelControl pnlTop;
    private LabelControl lblState;
    private LabelControl lblName;
    private LabelControl btnCall;
    private LabelControl btnAttach;
    private LabelControl btnChatPaid;
    private LabelControl btnChatFree;
    private GradientPanel formTitleBar;
    private LabelControl btnFormMinimize;
    private LabelControl btnFormRestore;
    private LabelControl btnFormMaximize;
    private LabelControl btnFormClose;
    private LabelControl btnFormIcon;
    private LabelControl lblFormCaption;
    private GradientPanel formTopBorder;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FormChat()
    {
      // InitializeTexts must run after InitializeComponent, which sets Text to "Chat"; otherwise
      // the resource title would be overwritten.
      this.InitializeComponent();
      this.InitializeTexts();
      this.appCenter = AppCenter.Instance;
      this.createdAt = DateTime.Now;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void InitializeTexts()
    {
      this.Text = Resources.GetChatTitle();
      this.Icon = SkinResources.GetAppIcon();
    }

    public IVippieIIGlobalAccess GlobalAccess
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.globalAccess;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.globalAccess = value;
        this.pnlMessages.GlobalAccess = value;
      }
    }

    public ChatHandler ChatHandler
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.chatHandler;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.chatHandler = value;
        this.pnlMessages.ChatHandler = value;
      }
    }

    public Contact CurrentContact
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.contact;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetContact(Contact b)
    {
      // The contact must not be null. The panel gets a blank message that carries only the contact
      // before it loads that contact's history, and the window text then replaces the title set by
      // InitializeTexts.
      this.ContactId = b.Id;
      this.contact = b;
      ChatMessage c = new ChatMessage();
        this.lblName.Text = b.DisplayName;
      c.Contact = b;
      this.pnlMessages.setItem(c);
      this.pnlMessages.LoadHistory();
      this.UpdateChatChannelButtons();
      this.UpdateStateImage();
      this.Text = this.contact.DisplayName;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateStateImage()
    {
      Image a;
      // Online and push states each have their own image; every other state shows the offline
      // image.
      switch (this.contact.CurrentState)
      {
        case EnumContactState.ecsOnline:
          a = SkinResources.GetStateOnline();
          break;

        case EnumContactState.ecsPush:
          a = SkinResources.GetStatePush();
          break;

        default:
          a = SkinResources.GetStateOffline();
          break;
      }
      this.lblState.Appearance.Image = a;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateChatChannelButtons()
    {
      // a means the selected message profile supports int; b means int is in use. Example:
      // UseProfile true, ChanellIndex 1, two profiles, profile 1 HasInt, UseInt false gives a true
      // and b false, so only the paid button shows.
      bool a = false;
      bool b = false;
      if (this.contact != null && !this.contact.Unknown)
      {
        ContactChanellSelection a2 = this.contact.MessageChannel;
        // The Count() check runs before itemAt, so an index past the end hides both buttons
        // instead of reading past the list.
        if (a2 != null && a2.UseProfile && this.contact.Profiles.Count() > a2.ChanellIndex && this.contact.Profiles.itemAt(a2.ChanellIndex).HasInt)
        {
          a = true;
          b = a2.UseInt;
        }
      }
      this.btnChatPaid.Visible = (a && !b);
      // The free button takes the paid button's place, so the two share one slot and at most one
      // of them is visible.
      this.btnChatFree.Location = this.btnChatPaid.Location;
      this.btnChatFree.Visible = a && b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateMessageProgress(ChatMessage b, double c)
    {
      this.pnlMessages.UpdateMessageProgress(b, c);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AddMessage(ChatMessage b)
    {
      // The chat store is asked to change the contact's status from "New" to "Read" only when the
      // panel reports that it added the message.
      bool result = this.pnlMessages.AddMessage(b);
      if (result)
      {
        SQLite3Chat.getInstance().changeStatusForMessage(b.Contact, "New", "Read");
      }
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TitleBar_MouseDown(object b, MouseEventArgs c)
    {
      this.IsDragging = true;
        this.DragStartLocation = new Point(this.Location.X, this.Location.Y);
        this.DragStartCursor = new Point(Cursor.Position.X, Cursor.Position.Y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TitleBar_MouseMove(object b, MouseEventArgs c)
    {
      if (!this.IsDragging)
      {
        return;
      }
      Point a;
      a = new Point(Cursor.Position.X, Cursor.Position.Y);
      // New location is the start location plus the cursor's offset. Example: form at (100,50) and
      // press at (300,60); the cursor now at (320,90) puts the form at (120,80).
      this.Location = new Point(this.DragStartLocation.X + a.X - this.DragStartCursor.X, this.DragStartLocation.Y + a.Y - this.DragStartCursor.Y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TitleBar_MouseUp(object b, MouseEventArgs c)
    {
      this.IsDragging = false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnFormClose_Click(object b, EventArgs c)
    {
      if (this.CloseRequested != null)
      {
        this.CloseRequested(this, false);
        return;
      }
      base.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnAttach_Click(object b, EventArgs c)
    {
      if (this.CloseRequested != null)
      {
        this.CloseRequested(this, true);
        return;
      }
      base.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateTitleBarLayout()
    {
      // When maximized, the bar is 28 px high with buttons 5 px down; otherwise it is 23 px with
      // buttons at 0. The other buttons line up with close, and maximize and restore swap
      // visibility.
      if (this.windowState == FormWindowState.Maximized)
      {
        this.formTitleBar.Height = 28;
        this.btnFormClose.Top = 5;
      }
      else
      {
        this.formTitleBar.Height = 23;
        this.btnFormClose.Top = 0;
      }
      this.btnFormIcon.Top = this.btnFormClose.Top;
      this.btnFormMinimize.Top = this.btnFormClose.Top;
      this.btnFormMaximize.Top = this.btnFormClose.Top;
      // Restore sits at the same designer location as maximize, so it copies maximize's top.
      this.btnFormRestore.Top = this.btnFormMaximize.Top;
      this.lblFormCaption.Top = this.btnFormClose.Top + 1;
      this.btnFormMaximize.Visible = (this.windowState != FormWindowState.Maximized);
      this.btnFormRestore.Visible = (this.windowState == FormWindowState.Maximized);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnFormRestore_Click(object b, EventArgs c)
    {
      // The copy is set before base.WindowState because changing the real state can raise
      // SizeChanged, and the layout then reads the copy.
      this.windowState = FormWindowState.Normal;
      base.WindowState = FormWindowState.Normal;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnFormMaximize_Click(object b, EventArgs c)
    {
      this.windowState = FormWindowState.Maximized;
      base.WindowState = FormWindowState.Maximized;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnFormMinimize_Click(object b, EventArgs c)
    {
      this.windowState = FormWindowState.Minimized;
      base.WindowState = FormWindowState.Minimized;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TitleBar_DoubleClick(object b, EventArgs c)
    {
      // Double-click toggles using the real window state, not the copy.
      if (base.WindowState == FormWindowState.Maximized)
      {
        this.windowState = FormWindowState.Normal;
        base.WindowState = FormWindowState.Normal;
        return;
      }
      this.windowState = FormWindowState.Maximized;
      base.WindowState = FormWindowState.Maximized;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TopBorder_MouseDown(object b, MouseEventArgs c)
    {
      this.IsResizing = true;
        this.DragStartLocation = new Point(this.Location.X, this.Location.Y);
        this.DragStartCursor = new Point(Cursor.Position.X, Cursor.Position.Y);
        this.ResizeStartSize = new Size(base.Width, base.Height);
        this.ResizeCurrentSize = new Size(base.Width, base.Height);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TopBorder_MouseMove(object b, MouseEventArgs c)
    {
      if (!this.IsResizing)
      {
        return;
      }
      Point a;
      a = new Point(Cursor.Position.X, Cursor.Position.Y);
      // Height grows as the cursor moves up. Example: start height 379 and press at Y 200; the
      // cursor at Y 150 gives height 429 and moves the top up 50. A move that would go below
      // MinimumSize.Height (180) is ignored, and the width stays the same.
      if (this.ResizeStartSize.Height - a.Y + this.DragStartCursor.Y < this.MinimumSize.Height)
      {
        return;
      }
      this.Location = new Point(this.DragStartLocation.X, this.DragStartLocation.Y + a.Y - this.DragStartCursor.Y);
      this.Size = new Size(this.ResizeStartSize.Width, this.ResizeStartSize.Height - a.Y + this.DragStartCursor.Y);
      // Refresh and DoEvents repaint during the drag; DoEvents can also dispatch other queued
      // messages, including further mouse moves, inside this handler.
      this.Refresh();
      Application.DoEvents();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void TopBorder_MouseUp(object b, MouseEventArgs c)
    {
      this.IsResizing = false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FormChat_SizeChanged(object b, EventArgs c)
    {
      this.UpdateTitleBarLayout();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnCall_Click(object b, EventArgs c)
    {
      // The audio call goes through globalAccess first. Only when that returns false does the code
      // fall back to the primary profile, or else the first one. It points the call channel at
      // that profile's Rank without int, registers the login and dials it. With no globalAccess,
      // the click does nothing.
      if (this.contact == null)
      {
        return;
      }
      if (this.globalAccess != null && !this.globalAccess.vgaCallContactAudio(this.contact, false))
      {
        ContactItemProfile a = this.contact.Profiles.Primary;
        if (a == null && this.contact.Profiles.Count() > 0)
        {
          a = this.contact.Profiles.itemAt(0);
        }
        if (a == null)
        {
          return;
        }
        this.contact.CallChannel.UseProfile = true;
        this.contact.CallChannel.UseInt = false;
        this.contact.CallChannel.ChanellIndex = a.Rank;
        this.appCenter.addNewCallInitEntry(a.Login, this.contact);
        this.appCenter.MakeCall(a.Login, false, 0, false, -1);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnChatPaid_Click(object b, EventArgs c)
    {
      // Turning int on and then refreshing both this form and the panel swaps the paid button for
      // the free one; the free handler below does the reverse.
      if (this.contact != null && !this.contact.Unknown && this.contact.MessageChannel != null)
      {
        this.contact.MessageChannel.UseInt = true;
        this.UpdateChatChannelButtons();
        this.pnlMessages.UpdateChatChannelButtons();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnChatFree_Click(object b, EventArgs c)
    {
      if (this.contact != null && !this.contact.Unknown && this.contact.MessageChannel != null)
      {
        this.contact.MessageChannel.UseInt = false;
        this.UpdateChatChannelButtons();
        this.pnlMessages.UpdateChatChannelButtons();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnContactStatusChanged(object b, ContactStatusEventArgs c)
    {
      if (c.ContactStatus == null)
      {
        return;
      }
      ContactStatus a = c.ContactStatus;
      // A negative current profile means the contact has none selected, so the update is ignored.
      int currentProfile = this.contact.CurrentProfile;
      if (currentProfile < 0)
      {
        return;
      }
      ContactItemProfile a2 = this.contact.Profiles.itemAt(currentProfile);
      // Only an update whose ID matches the current profile's login (a culture-sensitive,
      // case-sensitive compare) changes the status line, state and image.
      if (a2 != null && string.Compare(a2.Login, c.ContactID) == 0)
      {
        this.contact.StatusLine = a.StatusLine;
        this.contact.CurrentState = a.Status;
        this.UpdateStateImage();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ShowInfo(string b, bool c)
    {
      this.pnlMessages.ShowInfo(b, c);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool b)
    {
      if (b && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(b);
    }

    
    /// <summary>
    /// Controls are added to the form in the order messages panel, top panel, title bar, top
    /// border. Docking lays out the last added first, so the stack from the top is the 5 px border,
    /// the title bar and the contact panel, and the messages panel fills the rest. The panel's
    /// GlobalAccess and ChatHandler stay null until the property setters run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.formTopBorder = new GradientPanel();
      this.formTitleBar = new GradientPanel();
      this.pnlTop = new PanelControl();
      this.lblFormCaption = new LabelControl();
      this.btnFormIcon = new LabelControl();
      this.btnFormClose = new LabelControl();
      this.btnFormMaximize = new LabelControl();
      this.btnFormRestore = new LabelControl();
      this.btnFormMinimize = new LabelControl();
      this.lblState = new LabelControl();
      this.lblName = new LabelControl();
      this.btnCall = new LabelControl();
      this.btnAttach = new LabelControl();
      this.btnChatPaid = new LabelControl();
      this.btnChatFree = new LabelControl();
      this.pnlMessages = new ChatMessagesPanel();
      ((System.ComponentModel.ISupportInitialize)this.pnlTop).BeginInit();
      this.pnlTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.formTitleBar).BeginInit();
      this.formTitleBar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.formTopBorder).BeginInit();
      base.SuspendLayout();
      this.pnlTop.Appearance.BackColor = Color.FromArgb(48, 0, 0, 0);
      this.pnlTop.Appearance.Options.UseBackColor = true;
      this.pnlTop.BorderStyle = BorderStyles.NoBorder;
      this.pnlTop.Controls.Add(this.btnChatFree);
      this.pnlTop.Controls.Add(this.btnChatPaid);
      this.pnlTop.Controls.Add(this.btnCall);
      this.pnlTop.Controls.Add(this.btnAttach);
      this.pnlTop.Controls.Add(this.lblName);
      this.pnlTop.Controls.Add(this.lblState);
      this.pnlTop.Dock = DockStyle.Top;
      this.pnlTop.Location = new Point(0, 33);
      this.pnlTop.Name = "pnlTop";
      this.pnlTop.Size = new Size(458, 30);
      this.pnlTop.TabIndex = 22;
      this.btnChatFree.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnChatFree.Appearance.HoverImage = SkinResources.GetChatFreeHover();
      this.btnChatFree.Appearance.Image = SkinResources.GetChatFree();
      this.btnChatFree.Appearance.PressedImage = SkinResources.GetChatFreePressed();
      this.btnChatFree.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnChatFree.BorderStyle = BorderStyles.NoBorder;
      this.btnChatFree.Location = new Point(364, 0);
      this.btnChatFree.Margin = new Padding(0);
      this.btnChatFree.Name = "btnChatFree";
      this.btnChatFree.Size = new Size(22, 30);
      this.btnChatFree.TabIndex = 13;
      this.btnChatFree.Click += new EventHandler(this.btnChatFree_Click);
      this.btnChatPaid.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnChatPaid.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
      this.btnChatPaid.Appearance.ForeColor = Color.WhiteSmoke;
      this.btnChatPaid.Appearance.HoverImage = SkinResources.GetChatPaidHover();
      this.btnChatPaid.Appearance.Image = SkinResources.GetChatPaid();
      this.btnChatPaid.Appearance.PressedImage = SkinResources.GetChatPaidPressed();
      this.btnChatPaid.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnChatPaid.BorderStyle = BorderStyles.NoBorder;
      this.btnChatPaid.Location = new Point(390, 0);
      this.btnChatPaid.Name = "btnChatPaid";
      this.btnChatPaid.Size = new Size(22, 30);
      this.btnChatPaid.TabIndex = 12;
      this.btnChatPaid.Click += new EventHandler(this.btnChatPaid_Click);
      this.btnCall.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnCall.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
      this.btnCall.Appearance.ForeColor = Color.WhiteSmoke;
      this.btnCall.Appearance.HoverImage = SkinResources.GetCallHover();
      this.btnCall.Appearance.Image = SkinResources.GetCall();
      this.btnCall.Appearance.PressedImage = SkinResources.GetCallPressed();
      this.btnCall.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnCall.BorderStyle = BorderStyles.NoBorder;
      this.btnCall.Location = new Point(412, 0);
      this.btnCall.Name = "btnCall";
      this.btnCall.Size = new Size(22, 30);
      this.btnCall.TabIndex = 12;
      this.btnCall.Click += new EventHandler(this.btnCall_Click);
      this.btnAttach.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnAttach.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
      this.btnAttach.Appearance.ForeColor = Color.WhiteSmoke;
      this.btnAttach.Appearance.HoverImage = SkinResources.GetAttachHover();
      this.btnAttach.Appearance.Image = SkinResources.GetAttach();
      this.btnAttach.Appearance.PressedImage = SkinResources.GetAttachPressed();
      this.btnAttach.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnAttach.BorderStyle = BorderStyles.NoBorder;
      this.btnAttach.Location = new Point(434, 0);
      this.btnAttach.Name = "btnAttach";
      this.btnAttach.Size = new Size(22, 30);
      this.btnAttach.TabIndex = 12;
      this.btnAttach.Click += new EventHandler(this.btnAttach_Click);
      this.lblName.Appearance.Font = new Font("Century Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.lblName.Appearance.ForeColor = Color.White;
      this.lblName.Location = new Point(23, 7);
      this.lblName.Name = "lblName";
      this.lblName.Size = new Size(60, 20);
      this.lblName.TabIndex = 11;
        this.lblName.Text = "lblName";
        this.lblState.Appearance.Font = new Font("Century Gothic", 11f, FontStyle.Bold);
      this.lblState.Appearance.ForeColor = Color.WhiteSmoke;
      this.lblState.Appearance.Image = SkinResources.GetStateOnline();
      this.lblState.AutoSizeMode = LabelAutoSizeMode.None;
      this.lblState.Location = new Point(4, 9);
      this.lblState.Name = "lblState";
      this.lblState.Size = new Size(14, 14);
      this.lblState.TabIndex = 10;
      this.pnlMessages.SetScrollToBottom(true);
      this.pnlMessages.SetPanelHeight(316);
      this.pnlMessages.Appearance.BackColor = Color.White;
      this.pnlMessages.Appearance.ForeColor = Color.CornflowerBlue;
      this.pnlMessages.Appearance.Options.UseBackColor = true;
      this.pnlMessages.Appearance.Options.UseForeColor = true;
      this.pnlMessages.SetLastMessageDate(new DateTime(0L));
      this.pnlMessages.IsSelected = false;
      this.pnlMessages.Dock = DockStyle.Fill;
      this.pnlMessages.Highlited = false;
      this.pnlMessages.SetShowHeader(true);
      this.pnlMessages.SetShowFooter(false);
      this.pnlMessages.SetShowInput(true);
      this.pnlMessages.IsGrayedMode = false;
      this.pnlMessages.SetReadOnly(false);
      this.pnlMessages.SetBubbleColor(Color.White);
      this.pnlMessages.Location = new Point(0, 63);
      this.pnlMessages.Margin = new Padding(0);
      this.pnlMessages.Name = "pnlMessages";
      this.pnlMessages.Size = new Size(458, 316);
      this.pnlMessages.TabIndex = 21;
      this.pnlMessages.GlobalAccess = null;
      this.pnlMessages.ChatHandler = null;
      this.formTitleBar.Appearance.BackColor = Color.FromArgb(140, 140, 140);
      this.formTitleBar.Appearance.BackColor2 = Color.FromArgb(140, 140, 140);
      this.formTitleBar.Appearance.BorderColor = Color.FromArgb(140, 140, 140);
      this.formTitleBar.Appearance.Options.UseBackColor = true;
      this.formTitleBar.Appearance.Options.UseBorderColor = true;
      this.formTitleBar.BorderStyle = BorderStyles.NoBorder;
      this.formTitleBar.Controls.Add(this.btnFormMinimize);
      this.formTitleBar.Controls.Add(this.btnFormRestore);
      this.formTitleBar.Controls.Add(this.btnFormMaximize);
      this.formTitleBar.Controls.Add(this.btnFormClose);
      this.formTitleBar.Controls.Add(this.btnFormIcon);
      this.formTitleBar.Controls.Add(this.lblFormCaption);
      this.formTitleBar.Dock = DockStyle.Top;
      this.formTitleBar.Location = new Point(0, 5);
      this.formTitleBar.Margin = new Padding(0);
      this.formTitleBar.Name = "formTitleBar";
      this.formTitleBar.Size = new Size(458, 28);
      this.formTitleBar.TabIndex = 27;
      this.formTitleBar.DoubleClick += new EventHandler(this.TitleBar_DoubleClick);
      this.formTitleBar.MouseDown += new MouseEventHandler(this.TitleBar_MouseDown);
      this.formTitleBar.MouseMove += new MouseEventHandler(this.TitleBar_MouseMove);
      this.formTitleBar.MouseUp += new MouseEventHandler(this.TitleBar_MouseUp);
      this.btnFormMinimize.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnFormMinimize.Appearance.HoverImage = SkinResources.GetMinimizeHover();
      this.btnFormMinimize.Appearance.Image = SkinResources.GetMinimize();
      this.btnFormMinimize.Appearance.PressedImage = SkinResources.GetMinimizePressed();
      this.btnFormMinimize.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnFormMinimize.BorderStyle = BorderStyles.NoBorder;
      this.btnFormMinimize.Location = new Point(396, 4);
      this.btnFormMinimize.Margin = new Padding(0);
      this.btnFormMinimize.Name = "btnFormMinimize";
      this.btnFormMinimize.Size = new Size(20, 20);
      this.btnFormMinimize.TabIndex = 5;
      this.btnFormMinimize.Click += new EventHandler(this.btnFormMinimize_Click);
      this.btnFormRestore.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnFormRestore.Appearance.HoverImage = SkinResources.GetRestoreHover();
      this.btnFormRestore.Appearance.Image = SkinResources.GetRestore();
      this.btnFormRestore.Appearance.PressedImage = SkinResources.GetRestorePressed();
      this.btnFormRestore.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnFormRestore.BorderStyle = BorderStyles.NoBorder;
      this.btnFormRestore.Location = new Point(416, 4);
      this.btnFormRestore.Margin = new Padding(0);
      this.btnFormRestore.Name = "btnFormRestore";
      this.btnFormRestore.Size = new Size(20, 20);
      this.btnFormRestore.TabIndex = 5;
      this.btnFormRestore.Visible = false;
      this.btnFormRestore.Click += new EventHandler(this.btnFormRestore_Click);
      this.btnFormMaximize.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnFormMaximize.Appearance.HoverImage = SkinResources.GetMaximizeHover();
      this.btnFormMaximize.Appearance.Image = SkinResources.GetMaximize();
      this.btnFormMaximize.Appearance.PressedImage = SkinResources.GetMaximizePressed();
      this.btnFormMaximize.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnFormMaximize.BorderStyle = BorderStyles.NoBorder;
      this.btnFormMaximize.Location = new Point(416, 4);
      this.btnFormMaximize.Margin = new Padding(0);
      this.btnFormMaximize.Name = "btnFormMaximize";
      this.btnFormMaximize.Size = new Size(20, 20);
      this.btnFormMaximize.TabIndex = 5;
      this.btnFormMaximize.Click += new EventHandler(this.btnFormMaximize_Click);
      this.btnFormClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
      this.btnFormClose.Appearance.HoverImage = SkinResources.GetCloseHover();
      this.btnFormClose.Appearance.Image = SkinResources.GetClose();
      this.btnFormClose.Appearance.PressedImage = SkinResources.GetClosePressed();
      this.btnFormClose.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnFormClose.BorderStyle = BorderStyles.NoBorder;
      this.btnFormClose.Location = new Point(436, 4);
      this.btnFormClose.Margin = new Padding(0);
      this.btnFormClose.Name = "btnFormClose";
      this.btnFormClose.Size = new Size(20, 20);
      this.btnFormClose.TabIndex = 5;
      this.btnFormClose.Click += new EventHandler(this.btnFormClose_Click);
      this.btnFormIcon.Appearance.HoverImage = SkinResources.GetFormIcon();
      this.btnFormIcon.Appearance.Image = SkinResources.GetFormIcon();
      this.btnFormIcon.Appearance.PressedImage = SkinResources.GetFormIcon();
      this.btnFormIcon.AutoSizeMode = LabelAutoSizeMode.None;
      this.btnFormIcon.BorderStyle = BorderStyles.NoBorder;
      this.btnFormIcon.Location = new Point(1, 4);
      this.btnFormIcon.Margin = new Padding(0);
      this.btnFormIcon.Name = "btnFormIcon";
      this.btnFormIcon.Size = new Size(24, 24);
      this.btnFormIcon.TabIndex = 5;
      this.lblFormCaption.Appearance.Font = new Font("Century Gothic", 8.25f, FontStyle.Bold);
      this.lblFormCaption.Appearance.Image = SkinResources.GetCaptionLogo();
      this.lblFormCaption.AutoSizeMode = LabelAutoSizeMode.None;
      this.lblFormCaption.Location = new Point(28, 6);
      this.lblFormCaption.Name = "lblFormCaption";
      this.lblFormCaption.Size = new Size(32, 22);
      this.lblFormCaption.TabIndex = 0;
      this.lblFormCaption.DoubleClick += new EventHandler(this.TitleBar_DoubleClick);
      this.lblFormCaption.MouseDown += new MouseEventHandler(this.TitleBar_MouseDown);
      this.lblFormCaption.MouseMove += new MouseEventHandler(this.TitleBar_MouseMove);
      this.lblFormCaption.MouseUp += new MouseEventHandler(this.TitleBar_MouseUp);
      this.formTopBorder.Appearance.BackColor = Color.FromArgb(140, 140, 140);
      this.formTopBorder.Appearance.BackColor2 = Color.FromArgb(140, 140, 140);
      this.formTopBorder.Appearance.BorderColor = Color.FromArgb(140, 140, 140);
      this.formTopBorder.Appearance.Options.UseBackColor = true;
      this.formTopBorder.Appearance.Options.UseBorderColor = true;
      this.formTopBorder.BorderStyle = BorderStyles.NoBorder;
      this.formTopBorder.Cursor = Cursors.SizeNS;
      this.formTopBorder.Dock = DockStyle.Top;
      this.formTopBorder.Location = new Point(0, 0);
      this.formTopBorder.Margin = new Padding(0);
      this.formTopBorder.Name = "formTopBorder";
      this.formTopBorder.Size = new Size(458, 5);
      this.formTopBorder.TabIndex = 26;
      this.formTopBorder.MouseDown += new MouseEventHandler(this.TopBorder_MouseDown);
      this.formTopBorder.MouseMove += new MouseEventHandler(this.TopBorder_MouseMove);
      this.formTopBorder.MouseUp += new MouseEventHandler(this.TopBorder_MouseUp);
      base.AllowFormGlass = DefaultBoolean.False;
      base.Appearance.BackColor = Color.Black;
      base.Appearance.ForeColor = Color.Black;
      base.Appearance.Options.UseBackColor = true;
      base.Appearance.Options.UseForeColor = true;
      base.AutoScaleMode = AutoScaleMode.None;
      base.ClientSize = new Size(458, 379);
      base.Controls.Add(this.pnlMessages);
      base.Controls.Add(this.pnlTop);
      base.Controls.Add(this.formTitleBar);
      base.Controls.Add(this.formTopBorder);
      base.Icon = SkinResources.GetAppIcon();
      this.MinimumSize = new Size(200, 180);
      base.Name = "FormChat";
      this.Text = "Chat";
      this.SizeChanged += new EventHandler(this.FormChat_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)this.pnlTop).EndInit();
      this.pnlTop.ResumeLayout(false);
      this.pnlTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.formTitleBar).EndInit();
      this.formTitleBar.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.formTopBorder).EndInit();
      base.ResumeLayout(false);
    }
  }
}
