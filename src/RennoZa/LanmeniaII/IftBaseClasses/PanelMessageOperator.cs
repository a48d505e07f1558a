/*
 * Shows one chat conversation, or a merged view over several contacts, as HTML in a WebBrowser
 * hosted inside a scrollable panel, and lets the user type text, insert emoticons, attach files or
 * captured photo, video and voice, and send. RefreshView drives display: LoadChunk queries the
 * shared SQLite3Chat store for the current contacts since dtLoaded, MakeDefinitionList inserts
 * date and sender headers, and DisplayMessages renders rows and replaces the page. Page script
 * talks back through the ChatWebHelper set as ObjectForScripting; its "more" event moves dtLoaded
 * earlier, and its click events open, download or forward messages. Sending goes from the bottom
 * menu's events through SendMessage, which hands each message to AppCenter or to the object passed
 * to SetOSLP_Info, depending on the contact's address. Typing notifications go out through a
 * 5-second restartable timer, and incoming ones arrive through SetTypingContact, which adds an
 * indicator row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;

using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RennoZa.App;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Common;
using RennoZa.GarsaRo.Chat;
using PhoneSystemTray;
using ChatHelpers;
using RennoZa.GarsaRo.Common;

using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.Threading;
using RennoZa.Common.DataTypes;

using RennoZa.Common.Logger;

using DevExpress.XtraEditors;

namespace RennoZa.LanmeniaII.IftBaseClasses
{
    internal partial class PanelMessageOperator : MessageItemDisplayBase, IGrayer
    {
        /// <summary>	
        /// Required designer variable.	
        /// </summary>	
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Attachment picker; its filter string is built once by MakeFileFilter in the constructor.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlgPickAtt;
        /// <summary>
        /// Composition bar whose events, wired in InitializeComponent, drive sending, attachments,
        /// emoticons and typing notifications; it also receives the blocked and attachment-enabled
        /// state.
        /// </summary>
        private PanelBottomMenu pnBottomMenu;
        /// <summary>
        /// Emoticon chooser docked at the bottom; hiding or showing it is followed by PerformLayout
        /// so the docked controls above it resize.
        /// </summary>
        private PanelEmoticons pnEmoticons;
        private PanelAttVideo pnAttVideo;
        private PanelAttPhoto pnAttPhoto;
        private PanelAttVoice pnAttVoice;
        /// <summary>
        /// Host of the WebBrowser. The constructor switches it to Fill, and SetScrollPosition makes
        /// the browser as tall as its document, so this control does all the scrolling.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl webScroller;
        /// <summary>
        /// Owns the popup menu built for forwarding a right-clicked message.
        /// </summary>
        DevExpress.XtraBars.BarManager barManager1;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Typing timeout: each typing change restarts it, and a tick after 5000 ms without one
        /// sends stop-typing notifications.
        /// </summary>
        private System.Windows.Forms.Timer timTimer;
        /// <summary>
        /// Set by LoadChunk when the date-limited message count is smaller than the full count;
        /// DisplayMessages then adds the "Show more..." row.
        /// </summary>
        private bool bIsMore = false;
        /// <summary>
        /// Exposed to page script; raises MoreClicked, MessageRightClicked and MessageLeftClicked,
        /// which the constructor connects to this control.
        /// </summary>
        private ChatWebHelper oHelper;
        /// <summary>
        /// Message reloaded by id on the latest left or right click; the forward menu handler reads
        /// it after the popup closes.
        /// </summary>
        private ChatMessage rightClickedMsg;
        /// <summary>
        /// Shared store: updateChatTable selects the rows that getChatCount and getChatItemAtInd
        /// then read, so each count or index is only valid for the query issued just before it.
        /// </summary>
        SQLite3Chat oChat;
        /// <summary>
        /// Path of the attachment about to be sent; empty means a text send. SendMessage and every
        /// DisplayMessages call reset it to empty.
        /// </summary>
        private string MyAttFilePath = "";
        /// <summary>
        /// Source of the numeric tag put in front of the text of non-internal sends.
        /// </summary>
        private Random myRandom;
        AppCenter skyLib;
        /// <summary>
        /// Set by DownloadMore so that the next DocumentCompleted keeps the scroll position instead
        /// of jumping to the newest message.
        /// </summary>
        private bool bDownloadingMore = false;
        /// <summary>
        /// In multi-chat mode, all contacts whose messages are shown; LoadChunk and CheckNewMessage
        /// read it.
        /// </summary>
        private List<Contact> myContacts;
        /// <summary>
        /// In multi-chat mode, the contacts SendMessage sends to and, when not empty, the ones
        /// updateThisBrowser checks.
        /// </summary>
        private List<Contact> mySelContacts;
        /// <summary>
        /// Held by setContact while it copies the contact lists.
        /// </summary>
        private bool bContactsBlocked = false;
        /// <summary>
        /// Emoticon shortcuts and image paths; DisplayMessages replaces each shortcut in message
        /// text with its image.
        /// </summary>
        private EmoticonImages raImages;
        private ILanmeniaIIGlobalAccess myOSLP_Info;
        private PanelPhoneOSLP myPhoneOSLP;
        /// <summary>
        /// Overlay placed by GrayedPosition; while it is set, message clicks and right-clicks are
        /// ignored.
        /// </summary>
        private System.Windows.Forms.Control grayedView;
        private bool bGrayedMode = false;
        /// <summary>
        /// Mirrored into the bottom menu by updateToolbarActions.
        /// </summary>
        protected bool bBlocked = false;
        /// <summary>
        /// Date passed to oChat.updateChatTable to limit the loaded messages; new DateTime(1, 1, 1)
        /// is what the code uses to get the full history.
        /// </summary>
        private DateTime dtLoaded;
        /// <summary>
        /// Chooses the contact source: false uses the base class item's Contact, true uses
        /// myContacts and mySelContacts.
        /// </summary>
        private bool bMessagingMultiChat = false;
        private System.Windows.Forms.WebBrowser webBrowserMessages;
        private bool bEmbedded = false;
        /// <summary>
        /// Contact ids from the last AreContactsChanged call that found a change.
        /// </summary>
        private List<string> lastContactIds;
        /// <summary>
        /// While true, resizing does not overwrite iNormalHeight.
        /// </summary>
        protected bool bHeightLocked = false;
        /// <summary>
        /// Re-entry guard for HandleTyping.
        /// </summary>
        private bool bTypingBusy = false;
        private bool bTypingSent = false;

        /// <summary>
        /// Header and footer wrapped around the generated table rows on every redisplay.
        /// </summary>
        string strHTMLHead = ChatViewDisplayText.Header();
        string strHTMLFoot = ChatViewDisplayText.Footer();
        /// <summary>
        /// Id of the contact shown as typing; non-empty adds an indicator row at the end of the
        /// page.
        /// </summary>
        private string sTypingContactId = "";

        private Color cUserColor = Color.FromArgb(251, 49, 106);
        private Color cFrColor = Color.FromArgb(151, 49, 106);
        private bool bWorkmode_SendSMS = true;
        protected bool bAttachmentsEnabled = true;

        /// <summary>
        /// Status and indicator image paths, all filled in the constructor from the Graphs folder
        /// under the startup path.
        /// </summary>
        private string sCheckMarkPath = "";
        private string sErrorMarkPath = "";
        private string sPaidMarkPath = "";
        private string sPendingDataPath = "";
        private string sPendingVoicePath = "";
        private string sDownloadPhotoPath = "";
        private string sTypingPath = "";

        /// <summary>
        /// Position of the download badge inside the photo placeholder: x = placeholder width - 2 -
        /// badge width, y = placeholder height - 5 - badge height; a 100x80 placeholder with a
        /// 20x20 badge gives (78, 55).
        /// </summary>
        private Point pObjectOffset = new Point(ChatImages.PhotoPlaceholder().Width - 2 - ChatImages.DownloadMark().Width, ChatImages.PhotoPlaceholder().Height - 5 - ChatImages.DownloadMark().Height);
        /// <summary>
        /// Contacts used by the previous LoadChunk, compared in order to detect a switch of
        /// conversation.
        /// </summary>
        private List<Contact> myLastGotList = new List<Contact>();
        /// <summary>
        /// Contacts of the current view, rebuilt by every LoadChunk and used by DownloadMore,
        /// HandleTyping and SetTypingContact.
        /// </summary>
        private List<Contact> myChatContacts = new List<Contact>();
        /// <summary>
        /// Height recorded on resize unless bHeightLocked is set.
        /// </summary>
        private int iNormalHeight = 100;
        /// <summary>
        /// Contacts that were last sent a typing notification, so StopTyping can tell each of them
        /// that typing ended.
        /// </summary>
        private List<Contact> myTypingContacts = new List<Contact>();

        /// <summary>
        /// Number of newest messages shown when a conversation is first loaded.
        /// </summary>
        private static int iFirstChunk = 50;
        /// <summary>
        /// Number of older messages DownloadMore aims to add per "Show more..." click.
        /// </summary>
        private static int iLoadingChunk = 25;

        /// <summary>
        /// The components container owns barManager1 and timTimer, so disposing it stops the timer
        /// as well.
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
        /// Creates and lays out the child panels and wires their events; the constructor later
        /// changes webScroller to Fill and adds the WebBrowser, so this layout is only the starting
        /// point.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dlgPickAtt = new System.Windows.Forms.OpenFileDialog();
            this.webScroller = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnAttVoice = new PanelAttVoice();
            this.pnAttPhoto = new PanelAttPhoto();
            this.pnAttVideo = new PanelAttVideo();
            this.pnEmoticons = new PanelEmoticons();
            this.pnBottomMenu = new PanelBottomMenu();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.timTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // webScroller
            // 
            this.webScroller.AlwaysScrollActiveControlIntoView = false;
            this.webScroller.Appearance.BackColor = System.Drawing.Color.White;
            this.webScroller.Appearance.Options.UseBackColor = true;
            this.webScroller.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webScroller.Location = new System.Drawing.Point(1, 196);
            this.webScroller.Name = "pnlWebScroller";
            this.webScroller.Size = new System.Drawing.Size(432, 95);
            this.webScroller.TabIndex = 31;
            this.webScroller.Resize += new System.EventHandler(this.webScroller_Resize);
            // 
            // pnAttVoice
            // 
            this.pnAttVoice.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnAttVoice.Appearance.Options.UseForeColor = true;
            this.pnAttVoice.SetAutoStart(false);
            this.pnAttVoice.Location = new System.Drawing.Point(284, 32);
            this.pnAttVoice.SetToolbarHeight(70);
            this.pnAttVoice.Name = "pnlAttVoice";
            this.pnAttVoice.Size = new System.Drawing.Size(134, 131);
            this.pnAttVoice.TabIndex = 29;
            this.pnAttVoice.SetOSLP_Info(null);
            this.pnAttVoice.Visible = false;
            this.pnAttVoice.FileSaved += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnAttVoice_FileSaved);
            this.pnAttVoice.CloseClicked += new System.EventHandler(this.pnAttVoice_CloseClicked);
            // 
            // pnAttPhoto
            // 
            this.pnAttPhoto.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnAttPhoto.Appearance.Options.UseForeColor = true;
            this.pnAttPhoto.SetAutoStart(false);
            this.pnAttPhoto.Location = new System.Drawing.Point(146, 32);
            this.pnAttPhoto.SetToolbarHeight(70);
            this.pnAttPhoto.Name = "pnlAttPhoto";
            this.pnAttPhoto.Size = new System.Drawing.Size(132, 131);
            this.pnAttPhoto.TabIndex = 28;
            this.pnAttPhoto.SetOSLP_Info(null);
            this.pnAttPhoto.Visible = false;
            this.pnAttPhoto.FileSaved += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnAttPhoto_FileSaved);
            this.pnAttPhoto.CloseClicked += new System.EventHandler(this.pnAttPhoto_CloseClicked);
            // 
            // pnAttVideo
            // 
            this.pnAttVideo.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnAttVideo.Appearance.Options.UseForeColor = true;
            this.pnAttVideo.SetAutoStart(false);
            this.pnAttVideo.Location = new System.Drawing.Point(7, 31);
            this.pnAttVideo.SetToolbarHeight(70);
            this.pnAttVideo.Name = "pnlAttVideo";
            this.pnAttVideo.Size = new System.Drawing.Size(133, 132);
            this.pnAttVideo.TabIndex = 27;
            this.pnAttVideo.SetOSLP_Info(null);
            this.pnAttVideo.Visible = false;
            this.pnAttVideo.FileSaved += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnAttVideo_FileSaved);
            this.pnAttVideo.CloseClicked += new System.EventHandler(this.pnAttVideo_CloseClicked);
            // 
            // pnEmoticons
            // 
            this.pnEmoticons.Appearance.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnEmoticons.Appearance.Options.UseBackColor = true;
            this.pnEmoticons.AutoScroll = true;
            this.pnEmoticons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnEmoticons.Location = new System.Drawing.Point(1, 291);
            this.pnEmoticons.LocateAt(3);
            this.pnEmoticons.Name = "pnlEmoticons";
            this.pnEmoticons.Size = new System.Drawing.Size(432, 147);
            this.pnEmoticons.TabIndex = 26;
            this.pnEmoticons.Visible = false;
            this.pnEmoticons.EmoticonSelected += new System.EventHandler<EmoticonSelectedEventArgs>(this.pnEmoticons_EmoticonSelected);
            // 
            // pnBottomMenu
            // 
            this.pnBottomMenu.Appearance.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.pnBottomMenu.Appearance.Options.UseBackColor = true;
            this.pnBottomMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottomMenu.SetCollapsedHeight(31);
            this.pnBottomMenu.SetAttachmentsEnabled(true);
            this.pnBottomMenu.SetEmbedded(false);
            this.pnBottomMenu.SetHighlighted(false);
            this.pnBottomMenu.SetBlocked(false);
            this.pnBottomMenu.Location = new System.Drawing.Point(1, 438);
            this.pnBottomMenu.SetText("");
            this.pnBottomMenu.Name = "pnlBottomMenu";
            this.pnBottomMenu.SetExpandedHeight(77);
            this.pnBottomMenu.Size = new System.Drawing.Size(432, 31);
            this.pnBottomMenu.TabIndex = 22;
            this.pnBottomMenu.SetOSLP_Info(null);
            this.pnBottomMenu.SetPhoneOSLP(null);
            this.pnBottomMenu.TextFocused += new System.EventHandler(this.pnBottomMenu_TextFocused);
            this.pnBottomMenu.EmoticonsClicked += new System.EventHandler(this.pnBottomMenu_EmoticonsClicked);
            this.pnBottomMenu.SendClicked += new System.EventHandler(this.pnBottomMenu_SendClicked);
            this.pnBottomMenu.PhotoClicked += new System.EventHandler(this.pnBottomMenu_PhotoClicked);
            this.pnBottomMenu.VoiceClicked += new System.EventHandler(this.pnBottomMenu_VoiceClicked);
            this.pnBottomMenu.AttachClicked += new System.EventHandler(this.pnBottomMenu_AttachClicked);
            this.pnBottomMenu.VideoClicked += new System.EventHandler(this.pnBottomMenu_VideoClicked);
            this.pnBottomMenu.TypingChanged += new System.EventHandler(this.pnBottomMenu_TypingChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(1, 1);
            this.barDockControlTop.Size = new System.Drawing.Size(432, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(1, 469);
            this.barDockControlBottom.Size = new System.Drawing.Size(432, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(1, 1);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 468);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(433, 1);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 468);
            // 
            // timTimer
            // 
            this.timTimer.Interval = 5000;
            this.timTimer.Tick += new System.EventHandler(this.timTimer_Tick);
            // 
            // PanelMessageOperator
            // 
            this.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.webScroller);
            this.Controls.Add(this.pnAttVoice);
            this.Controls.Add(this.pnAttPhoto);
            this.Controls.Add(this.pnAttVideo);
            this.Controls.Add(this.pnEmoticons);
            this.Controls.Add(this.pnBottomMenu);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PanelMessageOperator";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.Size = new System.Drawing.Size(433, 469);
            this.Resize += new System.EventHandler(this.PanelMessageOperator_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters: InitializeComponent must run before MakeFileFilter uses dlgPickAtt,
        /// and oHelper must exist before InitializeBrowser assigns it as ObjectForScripting.
        /// </summary>
        public PanelMessageOperator()
        {
            InitializeComponent();
            // Both are singletons, so every instance of this control shares the same chat store
            // and application services.
            skyLib = AppCenter.Instance;
            oChat = SQLite3Chat.getInstance();
            myRandom = new Random();

            MyAttFilePath = "";

            MakeFileFilter();
            // Overrides the Bottom dock set in InitializeComponent so the message area fills
            // whatever space the docked bottom panels leave.
            webScroller.Dock = DockStyle.Fill;
            raImages = new EmoticonImages();
            // Loads the emoticon images once per control; DisplayMessages reuses them for every
            // message.
            raImages.LoadImages();
            oHelper = new ChatWebHelper();
            oHelper.MoreClicked += oHelper_MoreClicked;
            oHelper.MessageRightClicked += oHelper_MessageRightClicked;
            oHelper.MessageLeftClicked += oHelper_MessageLeftClicked;
            sCheckMarkPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_confirmed.png");
            sErrorMarkPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_error.png");
            sPaidMarkPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_paid.png");
            sPendingDataPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_progress.gif");
            sPendingVoicePath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_pending.gif");
            sDownloadPhotoPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_download.png");
            sTypingPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "message_typing.gif");
            // Last step, because it needs oHelper for script callbacks.
            InitializeBrowser();
        }

        /// <summary>
        /// Creates the browser at run time and puts it into webScroller; its height is later set to
        /// the document height by SetScrollPosition.
        /// </summary>
        private void InitializeBrowser()
        {
            webBrowserMessages = new System.Windows.Forms.WebBrowser();
            webBrowserMessages.Dock = System.Windows.Forms.DockStyle.Top;
            webBrowserMessages.Location = new System.Drawing.Point(0, 0);
            webBrowserMessages.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserMessages.Name = "webBrowser";
            webBrowserMessages.Size = new System.Drawing.Size(432, 46);
            webBrowserMessages.TabIndex = 0;
            // Keeps browser keyboard shortcuts from acting on the generated page.
            webBrowserMessages.WebBrowserShortcutsEnabled = false;
            webBrowserMessages.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(webBrowserMessages_DocumentCompleted);
            webBrowserMessages.SizeChanged += new System.EventHandler(webBrowserMessages_SizeChanged);
            // Lets the page's script call members of oHelper, which are the source of the "more"
            // and click events.
            webBrowserMessages.ObjectForScripting = this.oHelper;

            webScroller.Controls.Add(this.webBrowserMessages);
            // Loads an empty page so the browser already has a document before the first
            // RefreshView.
            SetDocumentText("<HTML><HEAD><TITLE> </TITLE></HEAD><BODY> </BODY></HTML>");
        }

        /// <summary>
        /// The where argument is ignored; nothing is drawn until the base class has an item.
        /// </summary>
        public override void updateThisView(string where = null)
        {
            if (item == null) return;
            RefreshView();
        }

        public override void updateThisView()
        {
            updateThisView(null);
        }

        public override void updateHighlited()
        {
            base.updateHighlited();
        }

        public System.Windows.Forms.Control GrayedView { set { grayedView = value; } }

        /// <summary>
        /// Setting it calls OnGrayedModeChanged, which is empty here, so the flag by itself changes
        /// nothing on screen.
        /// </summary>
        public bool IsGrayedMode { get { return bGrayedMode; } set { bGrayedMode = value; OnGrayedModeChanged(); } }

        public System.Windows.Forms.Control GrayOwner { get { return this; } }

        /// <summary>
        /// Setting it to either value replaces both contact lists with new empty lists, so
        /// setContact has to be called again after a mode change.
        /// </summary>
        [DisplayName("ContactsVariableMode")]
        [Description("Defines if contacts list is used for obtaining items list")]
        [Browsable(true)]
        [Category("Document Settings")]
        public bool ContactsVariableAttendanceMode
        {
            get
            {
                return bMessagingMultiChat;
            }
            set
            {
                bMessagingMultiChat = value;
                myContacts = new List<Contact>();
                mySelContacts = new List<Contact>();
            }
        }

        /// <summary>
        /// Besides the bottom menu, the flag picks the chat flag passed to SocketData in
        /// updateThisBrowser and SendMessage, and moves the emoticon panel to another position.
        /// </summary>
        public bool AttachmentsEnabled { get { return bAttachmentsEnabled; } set { bAttachmentsEnabled = value; pnBottomMenu.SetAttachmentsEnabled(value); if (!value) { pnEmoticons.LocateAt(2); } else { pnEmoticons.LocateAt(3); } } }

        /// <summary>
        /// Copies both lists item by item into the existing lists, so later changes to the caller's
        /// lists do not reach this control, then recomputes the blocked state and redraws.
        /// </summary>
        public void setContact(List<Contact> newList, List<Contact> newListSel)
        {
            // Waits in 10 ms steps while another call holds the flag.
            while (bContactsBlocked)
            {
                System.Threading.Thread.Sleep(10);
            }

            bContactsBlocked = true;
            myContacts.Clear();
            for (int i = 0; i < newList.Count; i++) {
                myContacts.Add(newList[i]);
            }
            mySelContacts.Clear();
            for (int i = 0; i < newListSel.Count; i++)
            {
                mySelContacts.Add(newListSel[i]);
            }
            bContactsBlocked = false;
            // Blocked state must be recomputed first because it depends on the new contact lists.
            updateThisBrowser();
            RefreshView();
        }

        public Color BackgroundColor
        {
            get
            {
                return webScroller.BackColor;
            }
            set
            {
            }
        }

        public ILanmeniaIIGlobalAccess GetOSLP_Info() { return myOSLP_Info; }

        /// <summary>
        /// The same object is handed to the bottom menu and all three attachment panels. Here it is
        /// used for attachment sends, transfer checks in DisplayMessages, typing notifications and
        /// message clicks.
        /// </summary>
        public void SetOSLP_Info(ILanmeniaIIGlobalAccess val) { myOSLP_Info = val; pnBottomMenu.SetOSLP_Info(myOSLP_Info); pnAttVoice.SetOSLP_Info(myOSLP_Info); pnAttVideo.SetOSLP_Info(myOSLP_Info); pnAttPhoto.SetOSLP_Info(myOSLP_Info); }
        public PanelPhoneOSLP GetPhoneOSLP() { return myPhoneOSLP; }

        /// <summary>
        /// Used by a left-click on an attachment that has no local file to start its download.
        /// </summary>
        public void SetPhoneOSLP(PanelPhoneOSLP val) { myPhoneOSLP = val; pnBottomMenu.SetPhoneOSLP(myPhoneOSLP); }

        public int GetBottomMenuHeight() { return pnBottomMenu.Height; }
        public bool GetWorkmodeSendSMS() { return bWorkmode_SendSMS; }
        public void SetWorkmodeSendSMS(bool val) { bWorkmode_SendSMS = val; }

        /// <summary>
        /// Centres the overlay horizontally 20 px from the top. Its height is Height - 72 when the
        /// control is at least 122 px tall, else 50; a 469 px control gives 397, and at exactly 122
        /// both rules give 50.
        /// </summary>
        public void GrayedPosition()
        {
            if (grayedView != null)
            {
                grayedView.BringToFront();
                grayedView.Bounds = new System.Drawing.Rectangle((this.Width - grayedView.Width) / 2, 20, grayedView.Width, this.Height >= 122 ? this.Height - 72 : 50);
                grayedView.Visible = true;
            }
        }

        public bool GetBlocked() { return bBlocked; }

        /// <summary>
        /// Every change is pushed straight to the bottom menu.
        /// </summary>
        public void SetBlocked(bool val) { bBlocked = val; updateToolbarActions(); }

        public DateTime GetLoaded() { return dtLoaded; }

        public void SetLoaded(DateTime val) { dtLoaded = val; }

        public bool GetEmbedded()
        {
            return bEmbedded;
        }
        /// <summary>
        /// Embedded mode drops the 1 px left and top padding used otherwise.
        /// </summary>
        public void SetEmbedded(bool val)
        {
            bEmbedded = val;
            pnBottomMenu.SetEmbedded(bEmbedded);
            if (bEmbedded)
            {
                this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            }
            else
            {
                this.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            }
        }

        /// <summary>
        /// Moves dtLoaded to an older message and redraws. It counts the messages loaded now and
        /// the full history, then picks the message whose date becomes the new limit. With 100 in
        /// total and 50 loaded, index 100 - 50 - 25 - 1 = 24 is read; index 0 is taken when at most
        /// 25 older messages remain.
        /// </summary>
        public void DownloadMore()
        {
            // Set before the redraw so DocumentCompleted does not scroll to the bottom after
            // loading older messages.
            bDownloadingMore = true;
            // Uses the contacts from the last LoadChunk, so it only works after at least one
            // RefreshView.
            oChat.updateChatTable(myChatContacts, dtLoaded);
            int iOldRecnCount = oChat.getChatCount();
            oChat.updateChatTable(myChatContacts, new DateTime(1, 1, 1));
            int iCount = oChat.getChatCount();
            ChatMessage oMess = null;
            if (iOldRecnCount + iLoadingChunk >= iCount)
            {
                oMess = oChat.getChatItemAtInd(0, EMessageTableType.httCurrentMessage);
            }
            else
            {
                oMess = oChat.getChatItemAtInd(iCount - iOldRecnCount - iLoadingChunk - 1, EMessageTableType.httCurrentMessage);
            }
            // No message at that index falls back to the full history.
            if (oMess != null)
            {
                dtLoaded = oMess.DateAdded;
            }
            else
            {
                dtLoaded = new DateTime(1, 1, 1);
            }
            RefreshView();

        }

        /// <summary>
        /// Rebuilds the current contact list, resets the loaded window when the conversation
        /// changed, loads the messages inside the window and attaches their contacts. It then
        /// merges duplicate outgoing rows and sets bIsMore; the returned list is oldest first as
        /// read from the store.
        /// </summary>
        public List<ChatMessage> LoadChunk()
        {
            myChatContacts.Clear();
            if (!bMessagingMultiChat)
            {
                // In single mode, a missing item or contact gives an empty result without touching
                // the store.
                if (item == null || item.Contact == null) return new List<ChatMessage>();
                myChatContacts.Add(item.Contact);
            }
            else
            {
                if (myContacts != null && myContacts.Count > 0)
                {
                    for (int i = 0; i < myContacts.Count; i++)
                    {
                        myChatContacts.Add(myContacts[i]);
                    }
                }
            }
            // The comparison is by Id and in order, so the same contacts in a new order also count
            // as a change.
            bool bChange = false;
            if (myLastGotList.Count != myChatContacts.Count)
            {
                bChange = true;
            }
            if (!bChange)
            {
                for (int i = 0; i < myChatContacts.Count; i++)
                {
                    if (myChatContacts[i].Id != myLastGotList[i].Id)
                    {
                        bChange = true;
                        break;
                    }
                }
            }

            // Full-history query; its count is later compared with the windowed count to decide
            // whether older messages exist.
            oChat.updateChatTable(myChatContacts, new DateTime(1, 1, 1));
            int recnCount = oChat.getChatCount();

            // On a change, the typing indicator of the old conversation is cleared and the list is
            // remembered. In single mode, dtLoaded is reset to the 50th newest message: 120
            // messages give index 70, while 30 give index 0. Multi-chat mode keeps the previous
            // dtLoaded.
            if (bChange)
            {
                SetTypingContact("", false);
                myLastGotList.Clear();
                for (int i = 0; i < myChatContacts.Count; i++)
                {
                    myLastGotList.Add(myChatContacts[i]);
                }
                if (!bMessagingMultiChat)
                {
                    // Equal to recnCount, since no other query ran in between.
                    int icount = oChat.getChatCount();
                    if (icount == 0)
                    {
                        dtLoaded = new DateTime(1, 1, 1);
                    }
                    else
                    {
                        ChatMessage oMess = null;
                        if (recnCount < iFirstChunk)
                        {
                            oMess = oChat.getChatItemAtInd(0, EMessageTableType.httCurrentMessage);
                        }
                        else
                        {
                            oMess = oChat.getChatItemAtInd(recnCount - iFirstChunk, EMessageTableType.httCurrentMessage);
                        }
                        if (oMess != null)
                        {
                            dtLoaded = oMess.DateAdded;
                        }
                        else
                        {
                            dtLoaded = new DateTime(1, 1, 1);
                        }
                    }
                }
            }

            List<ChatMessage> retVal = new List<ChatMessage>();
            // With no contacts, an empty Contact is queried instead.
            if (myChatContacts != null && myChatContacts.Count > 0)
            {
                oChat.updateChatTable(myChatContacts, dtLoaded);
            }
            else
            {
                oChat.updateChatTable(new Contact());
            }
            int iCount = oChat.getChatCount();
            // Each message is given its contact for header names and click handling. Single mode
            // uses item.Contact, and multi-chat mode uses the only contact when there is one.
            for (int i = 0; i < iCount; i++)
            {
                ChatMessage oMess = oChat.getChatItemAtInd(i, EMessageTableType.httCurrentMessage);
                if (oMess != null)
                {
                    if (!bMessagingMultiChat)
                    {
                        oMess.Contact = item.Contact;
                        if (oMess.Contact != null)
                        {
                            oMess.ContactID = oMess.Contact.Id;
                        }
                    }
                    else
                    {
                        if (myContacts.Count == 1)
                        {
                            oMess.Contact = myContacts[0];
                            if (oMess.Contact != null)
                            {
                                oMess.ContactID = oMess.Contact.Id;
                            }
                        }
                        else
                        {
                            // Several contacts: the message address is matched by substring
                            // against each contact's profile Login and Value and its phone
                            // numbers, and the first contact with a hit is used. A message with no
                            // match keeps the contact the store gave it.
                            bool bFound = false;
                            int contInd = 0;
                            string sTestAddress = oMess.Address;
                            if (oMess.AddressInt)
                            {
                                // For messages flagged AddressInt, the first three characters are
                                // dropped before matching.
                                sTestAddress = sTestAddress.Substring(3);
                            }
                            while (contInd < myContacts.Count && bFound == false)
                            {
                                Contact oCont = myContacts[contInd];
                                foreach (ContactItemProfile oProfile in oCont.Profiles)
                                {
                                    // Contains with an empty address is true, so a message with an
                                    // empty address matches the first contact.
                                    if (oProfile.Login.Contains(sTestAddress)) bFound = true;
                                    if (oProfile.Value.Contains(sTestAddress)) bFound = true;
                                }
                                foreach (ContactItemPhone oPhone in oCont.Phones)
                                {
                                    if (oPhone.Number.Contains(sTestAddress)) bFound = true;
                                }
                                if (bFound)
                                {
                                    oMess.Contact = oCont;
                                    oMess.ContactID = oCont.Id;
                                }
                                contInd++;
                            }
                        }
                    }
                    retVal.Add(oMess);
                }
            }
            //try to find merged messages
            int iMerge = 0;
            while (iMerge < retVal.Count - 1)
            {
                ChatMessage oFirstMess = retVal[iMerge];
                ChatMessage oSecondMess = retVal[iMerge + 1];
                if (oFirstMess.Incoming == false && oSecondMess.Incoming == false)
                {
                    if (oFirstMess.MessageText == oSecondMess.MessageText)
                    {
                        if (oSecondMess.DateAdded - oFirstMess.DateAdded < new TimeSpan(0, 0, 0, 0, 750))
                        {
                            if (oSecondMess.Status != "Confirmed")
                            {
                                oFirstMess.Status = oSecondMess.Status;
                            }
                            retVal.RemoveAt(iMerge + 1);
                        }
                        else
                        {
                            iMerge++;
                        }
                    }
                    else
                    {
                        iMerge++;
                    }
                }
                else
                {
                    iMerge++;
                }
            }
            // Uses the counts taken before merging, so merged rows do not affect whether "Show
            // more..." appears.
            if (recnCount == iCount)
            {
                bIsMore = false;
            }
            else
            {
                bIsMore = true;
            }
            return retVal;
        }

        /// <summary>
        /// Consumes rawList: items are removed from the front, so the caller's list is empty
        /// afterwards. A date entry is added whenever the calendar day changes, and a sender entry
        /// when the day or the direction changes. For example, in-in-out on one day gives Date,
        /// Name, msg, msg, "Me", msg.
        /// </summary>
        public List<ChatWebDefinition> MakeDefinitionList(List<ChatMessage> rawList)
        {
            List<ChatWebDefinition> retVal = new List<ChatWebDefinition>();
            ChatMessage oLast = null;
            while (rawList.Count > 0)
            {
                ChatMessage oCur = rawList[0];
                rawList.RemoveAt(0);
                bool bAddDate = false;
                bool bAddCont = false;
                if (oLast == null)
                {
                    bAddDate = true;
                    bAddCont = true;
                }
                else
                {
                    if (oLast.DateAdded.Year != oCur.DateAdded.Year || oLast.DateAdded.Month != oCur.DateAdded.Month || oLast.DateAdded.Day != oCur.DateAdded.Day)
                    {
                        bAddDate = true;
                        bAddCont = true;
                    }
                    else
                    {
                        if (oLast.Incoming != oCur.Incoming)
                        {
                            bAddCont = true;
                        }
                    }
                }
                if (bAddDate)
                {
                    retVal.Add(new ChatWebDefinition(oCur.DateAdded));
                }
                if (bAddCont)
                {
                    if (oCur.Incoming)
                    {
                        // Incoming entries read the contact's DisplayName, so LoadChunk must have
                        // set a contact on each incoming message.
                        retVal.Add(new ChatWebDefinition(oCur.Contact.DisplayName));
                    }
                    else
                    {
                        // DisplayMessages recognises outgoing headers by this exact name.
                        retVal.Add(new ChatWebDefinition("Me"));
                    }
                }
                retVal.Add(new ChatWebDefinition(oCur));
                oLast = oCur;
            }
            return retVal;
        }

        /// <summary>
        /// Does not touch the browser: it checks the destinations for addresses that SocketData
        /// reports as IsAddressInt, passes each such address to the bottom menu, and blocks the
        /// menu if any was found. With no item, the menu is unblocked.
        /// </summary>
        public void updateThisBrowser()
        {
            if (item == null)
            {
                SetBlocked(false);
                return;
            }
            bool bHaveToUpdate = false;
            SocketData.EChatSocket chatFlags = bAttachmentsEnabled ? SocketData.EChatSocket.Attachments : SocketData.EChatSocket.None;
            if (bMessagingMultiChat)
            {
                // The selected contacts are checked when any are selected, otherwise all contacts
                // are checked.
                if (mySelContacts.Count != 0)
                {
                    foreach (Contact oContact in mySelContacts)
                    {
                        SocketData retSt = new SocketData(oContact, chatFlags);
                        if (retSt.IsAddressInt())
                        {
                            pnBottomMenu.SomethingIsThere(retSt.GetAddress());
                            bHaveToUpdate = true;
                        }
                    }
                }
                else
                {
                    foreach (Contact oContact in myContacts)
                    {
                        SocketData retSt = new SocketData(oContact, chatFlags);
                        if (retSt.IsAddressInt())
                        {
                            pnBottomMenu.SomethingIsThere(retSt.GetAddress());
                            bHaveToUpdate = true;
                        }
                    }
                }
            }
            else
            {
                if (item.Contact != null)
                {
                    SocketData retSt = new SocketData(item.Contact, chatFlags);
                    if (retSt.IsAddressInt())
                    {
                        pnBottomMenu.SomethingIsThere(retSt.GetAddress());
                        bHaveToUpdate = true;
                    }
                }
            }
            SetBlocked(bHaveToUpdate);
        }

        public void updateToolbarActions()
        {
            pnBottomMenu.SetBlocked(bBlocked);
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, from loading the store to replacing the page.
        /// </summary>
        public void RefreshView()
        {
            List<ChatWebDefinition> chatDefs = MakeDefinitionList(LoadChunk());
            DisplayMessages(chatDefs);
        }

        /// <summary>
        /// Compares the current contact ids with the stored ones as sets, so order does not matter.
        /// On a change the stored list is replaced by the new one and true is returned.
        /// </summary>
        private bool AreContactsChanged()
        {
            if (lastContactIds == null) { lastContactIds = new List<string>(); }
            List<string> currentList = new List<string>();
            if (bMessagingMultiChat)
            {
                foreach (Contact oContact in myContacts)
                {
                    currentList.Add(oContact.Id);
                }
            }
            else
            {
                if (item != null)
                {
                    currentList.Add(item.ContactID);
                }

            }
            bool bRetVal = false;
            if (currentList.Count != lastContactIds.Count)
            {
                bRetVal = true;
            }
            if (!bRetVal)
            {
                foreach (string sId in currentList)
                {
                    if (!lastContactIds.Contains(sId))
                    {
                        bRetVal = true;
                    }
                }
            }
            if (!bRetVal)
            {
                foreach (string sId in lastContactIds)
                {
                    if (!currentList.Contains(sId))
                    {
                        bRetVal = true;
                    }
                }
            }
            if (bRetVal)
            {
                lastContactIds.Clear();
                lastContactIds = currentList;
            }
            return bRetVal;
        }

        /// <summary>
        /// Turns the definition list into table rows, wraps them in the page header and footer, and
        /// loads the page. It then clears any pending attachment, re-fits visible capture panels
        /// and recomputes the blocked state.
        /// </summary>
        public void DisplayMessages(List<ChatWebDefinition> chatDefs)
        {
            string sOut = "";
            if (bIsMore)
            {
                sOut += "<tr class=\"tbl_more\">";
                // Hovering this row reports 'f_more' to the page script.
                sOut += "<td onmouseover = \"save_current('f_more','')\">Show more...</td>";
                sOut += "</tr>";
            }
            for (int i = 0; i < chatDefs.Count; i++)
            {
                ChatWebDefinition curDef = chatDefs[i];
                switch (curDef.GetDefType())
                {
                    case ChatWebDefType.Date:
                        sOut += "<tr class=\"tbl_date\">";
                        sOut += "<td onmouseover = \"save_current('')\">" + DateTranslator.getFormatted(curDef.GetDate(), false) + "</td>";
                        sOut += "</tr>";
                        break;
                    case ChatWebDefType.Contact:
                        string sClass;
                        // A contact whose display name is exactly "Me" also gets the outgoing
                        // style, since the class is chosen by the name.
                        if (curDef.GetName() == "Me")
                        {
                            sClass = "tbl_cont_out";
                        }
                        else
                        {
                            sClass = "tbl_cont_inc";
                        }
                        sOut += "<tr class=\"" + sClass + "\">";
                        // Names are HTML-encoded because they come from contact data.
                        sOut += "<td onmouseover = \"save_current('')\"><b>" + HttpUtility.HtmlEncode(curDef.GetName()) + "</b></td>";
                        sOut += "</tr>";
                        break;
                    case ChatWebDefType.Message:
                        if (curDef.GetMessage() != null)
                        {
                            string sText = "";
                            ChatMessage oMess = curDef.GetMessage();
                            if (oMess.Incoming)
                            {
                                sClass = "tbl_mess_inc";
                            }
                            else
                            {
                                sClass = "tbl_mess_out";
                            }
                            // Attachment rows. The status is first corrected in memory:
                            // Downloading or Uploading without an active transfer becomes Error,
                            // and Pending edited more than 15 minutes ago becomes Error. A message
                            // edited at 10:00 shows as Error after 10:15.
                            if (!string.IsNullOrEmpty(oMess.AttType))
                            {
                                if (oMess.Status == "Downloading")
                                {
                                    if (false == myOSLP_Info.checkFileDownloading(oMess.Id))
                                    {
                                        oMess.Status = "Error";
                                    }
                                }
                                if (oMess.Status == "Uploading")
                                {
                                    if (false == myOSLP_Info.checkFileUploading(oMess.Id))
                                    {
                                        oMess.Status = "Error";
                                    }
                                }
                                if (oMess.Status == "Pending")
                                {
                                    TimeSpan nowInt = DateTime.Now - oMess.DateEdited;
                                    if (nowInt.TotalMinutes > 15)
                                    {
                                        oMess.Status = "Error";
                                    }
                                }
                                // Only the first character of AttType selects the icon; any
                                // character not listed falls back to the photo icon.
                                string sType = oMess.AttType.Substring(0, 1);
                                bool isDownload = false;
                                // Without a local file, a row that is neither transferring nor in
                                // error opens a relatively positioned div. The download badge is
                                // then placed absolutely inside it at pObjectOffset and the div is
                                // closed after the icon.
                                if (string.IsNullOrEmpty(oMess.PathFull))
                                {
                                    if (oMess.Status == "Uploading" || oMess.Status == "Downloading")
                                    {
                                        sText = "";
                                    }
                                    else
                                    {
                                        if (oMess.Status != "Error")
                                        {
                                            sText = "<div style=\"position: relative; left: 0; top: 0;\">";
                                            isDownload = true;
                                        }
                                    }
                                }
                                else
                                {
                                    sText = "";
                                }
                                string sImgPath;
                                switch (sType)
                                {
                                    case "0":
                                        // A photo with an existing thumbnail file shows that file
                                        // at 20x20; a missing or absent thumbnail uses the generic
                                        // photo icon.
                                        if (string.IsNullOrEmpty(oMess.PathThumb) || (!string.IsNullOrEmpty(oMess.PathThumb) && !File.Exists(oMess.PathThumb)))
                                        {
                                            sImgPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "messages_details_attachment_photo.png");
                                            sText += "<img src=\"file://" + sImgPath + "\" style=\"position: relative; top: 0; left: 0;\"/>";
                                        }
                                        else
                                        {
                                            sText += "<img src=\"file://" + HttpUtility.HtmlAttributeEncode(oMess.PathThumb) + "\" style=\"position: relative; top: 0; left: 0; width: 20; height: 20;\"/>";
                                        }
                                        break;
                                    case "1":
                                        sImgPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "messages_details_attachment_video.png");
                                        sText += "<img src=\"file://" + sImgPath + "\" style=\"position: relative; top: 0; left: 0;\"/>";
                                        break;
                                    case "2":
                                        sImgPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "messages_details_attachment_audio.png");
                                        sText += "<img src=\"file://" + sImgPath + "\" style=\"position: relative; top: 0; left: 0;\"/>";
                                        break;
                                    default:
                                        sImgPath = Path.Combine(Path.Combine(Application.StartupPath, "Graphs"), "messages_details_attachment_photo.png");
                                        sText += "<img src=\"file://" + sImgPath + "\" style=\"position: relative; top: 0; left: 0;\"/>";
                                        break;
                                }
                                // A running transfer gets the progress animation after the icon
                                // instead of the download badge.
                                if (oMess.Status == "Uploading" || oMess.Status == "Downloading")
                                {
                                    sText = sText + "<img src=\"file://" + sPendingDataPath + "\">";
                                }
                                else if (isDownload)
                                {
                                    sText = sText + "<img src=\"file://" + sDownloadPhotoPath + "\" style=\"position: absolute; top: " + pObjectOffset.Y + "px; left: " + pObjectOffset.X + "px;\"/></div>";
                                }
                            }
                            else
                            {
                                // Text rows: the text is HTML-encoded first, then split on
                                // newlines. Each non-empty line gets links and emoticon images,
                                // and lines are joined with <br>. Empty lines still add a <br>, so
                                // "hi\n\nthere" gives "hi<br><br>there".
                                sText = System.Web.HttpUtility.HtmlEncode(oMess.MessageText);
                                string[] aText = sText.Split('\n');
                                if (aText.Length > 0)
                                {
                                    sText = "";
                                    for (int j = 0; j < aText.Length; j++)
                                    {
                                        string sTmp = aText[j];
                                        if (!string.IsNullOrEmpty(sTmp))
                                        {
                                            sTmp = MakeLinks(oMess.Id, sTmp);
                                            for (int k = 0; k < raImages.Images.Count; k++)
                                            {
                                                sTmp = sTmp.Replace(raImages.Images[k].GetShortcut(), "<img src=\"file://" + raImages.Images[k].GetImagePath() + "\" width=\"" + RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.EMOT_SIZE + "\" height=\"" + RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.EMOT_SIZE + "\"> ");
                                            }
                                            sText = sText + ((j > 0) ? "<br>" : "") + sTmp;
                                        }
                                        else
                                        {
                                            sText = sText + ((j > 0) ? "<br>" : "");
                                        }
                                    }
                                }
                            }

                            // Each message is a nested two-column table; the 40 px column holds
                            // the time or status marks.
                            sOut = sOut + "<tr class=\"" + sClass + "\"><td><table class=\"" + sClass + "\" width=\"100%\"><col><col width=\"" + 40 + "\">";
                            // The message id goes through ScriptArgument because it sits inside a
                            // quoted script string inside an HTML attribute.
                            sOut = sOut + "<tr><td class=\"" + sClass + "\" onmouseover = \"save_current('" + ScriptArgument(oMess.Id) + "')\">" + sText + "</td>";
                            sOut = sOut + "<td class=\"tbl_mess_time\" onmouseover = \"save_current('" + ScriptArgument(oMess.Id) + "')\">";
                            // Confirmed outgoing messages get a check mark and errors an error
                            // mark. A pending text message shows the pending animation in place of
                            // its time.
                            if (oMess.Incoming == false && oMess.Status.Contains("Confirmed"))
                            {
                                sOut = sOut + "<img src=\"file://" + sCheckMarkPath + "\" vertical-align:\"text-top\"> ";
                            }
                            if (oMess.Status.Contains("Error"))
                            {
                                sOut = sOut + "<img src=\"file://" + sErrorMarkPath + "\" vertical-align:\"text-top\"> ";
                            }
                            if (string.IsNullOrEmpty(oMess.AttType) && oMess.Status == "Pending")
                            {
                                sOut = sOut + "<img src=\"file://" + sPendingVoicePath + "\" vertical-align:\"text-bottom\"> ";
                            }
                            else
                            {
                                sOut += oMess.DateAdded.ToShortTimeString();
                            }
                            sOut += "</td></tr></table></td></tr>";
                        }
                        break;
                }
            }
            // Typing indicator row, present while SetTypingContact has stored an id.
            if (!string.IsNullOrEmpty(sTypingContactId))
            {
                sOut += "<tr class=\"tbl_mess_inc\">";
                sOut = sOut + "<td class=\"tbl_mess_inc\"><img src=\"file://" + sTypingPath + "\" vertical-align:\"text-top\"> </td>";
                sOut += "</tr>";
            }
            string sFinal = strHTMLHead + sOut + strHTMLFoot;
            // Loading is asynchronous; sizing and scrolling happen later in
            // webBrowserMessages_DocumentCompleted.
            SetDocumentText(sFinal);
            // Every redraw drops the pending attachment, so an attachment must be sent before the
            // view refreshes.
            MyAttFilePath = "";
            pnBottomMenu.SetAttachment(false);
            if (pnAttPhoto.Visible)
            {
                ReStylePanelAttachment(pnAttPhoto);
            }
            if (pnAttVideo.Visible)
            {
                ReStylePanelAttachment(pnAttVideo);
            }
            if (pnAttVoice.Visible)
            {
                ReStylePanelAttachment(pnAttVoice);
            }
            updateThisBrowser();
        }

        private string MakeLinks(string sID, string val)
        {
            string sOut = "";
            string[] parts = val.Split(' ');
            for (int i = 0; i < parts.Length; i++)
            {
                bool bDone = false;
                if (parts[i].ToUpperInvariant().IndexOf("HTTP://") == 0 || parts[i].ToUpperInvariant().IndexOf("WWW.") == 0)
                {
                    Uri outVal;
                    if (Uri.TryCreate(parts[i], UriKind.Absolute, out outVal))
                    {
                        // The visible text stays as the caller encoded it, while the script
                        // argument is decoded first and then re-escaped by ScriptArgument.
                        sOut = sOut + "<span class=\"hype\" onmouseout = \"save_link('')\" onmousemove = \"save_link('" + ScriptArgument(HttpUtility.HtmlDecode(parts[i])) + "')\">" + parts[i] + "</span>";
                        bDone = true;
                    }
                    string sTmp = "http://" + parts[i];
                    if (!bDone)
                    {
                        if (Uri.TryCreate(sTmp, UriKind.Absolute, out outVal))
                        {
                            sOut = sOut + "<span class=\"hype\" onmouseout = \"save_link('')\" onmousemove = \"save_link('" + ScriptArgument(HttpUtility.HtmlDecode(sTmp)) + "')\">" + parts[i] + "</span>";
                            bDone = true;
                        }
                    }

                }
                if (!bDone)
                {
                    sOut = sOut + parts[i];
                }
                if (i != parts.Length - 1)
                {
                    sOut = sOut + " ";
                }
            }
            return sOut;
        }

        /// <summary>
        /// Escapes for a JavaScript string first and for an HTML attribute second, matching where
        /// the value is placed; null becomes an empty string.
        /// </summary>
        private static string ScriptArgument(string val)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(val ?? ""));
        }

        private void SetDocumentText(string e)
        {
            webBrowserMessages.DocumentText = e;
        }

        public void OnMessageUpdated(ChatMessage msg, double curProgress)
        {
        }

        /// <summary>
        /// Sends the typed text or the pending attachment to each destination: the selected
        /// contacts in multi-chat mode, else the item's contact. Typing notifications are ended
        /// first. With no destination, or with neither text nor attachment, it returns and leaves
        /// the text in the input.
        /// </summary>
        public void SendMessage()
        {
            StopTyping();
            List<Contact> dEST = new List<Contact>();
            if (bMessagingMultiChat)
            {
                foreach (Contact oContact in mySelContacts)
                {
                    dEST.Add(oContact);
                }
            }
            else
            {
                if (item != null && item.Contact != null)
                {
                    dEST.Add(item.Contact);
                }
            }
            if (dEST.Count == 0)
            {
                return;
            }
            string sAddText = pnBottomMenu.GetText();
            if (string.IsNullOrEmpty(sAddText) && string.IsNullOrEmpty(MyAttFilePath))
            {
                return;
            }
            // The input is cleared before the loop, so a failure in the loop does not bring the
            // text back.
            pnBottomMenu.SetText("");
            foreach (Contact oContact in dEST)
            {
                SocketData.EChatSocket chatFlags = bAttachmentsEnabled ? SocketData.EChatSocket.Attachments : SocketData.EChatSocket.None;
                SocketData retSt = new SocketData(oContact, chatFlags);
                // An invalid destination ends the whole send and drops the attachment; messages to
                // earlier contacts in the list have already gone out.
                if (!retSt.IsValid())
                {
                    MyAttFilePath = "";
                    pnBottomMenu.SetAttachment(false);
                    return;
                }
                else
                {
                    ChatMessage oMess = new ChatMessage();
                    oMess.Incoming = false;
                    oMess.Address = retSt.GetAddress();
                    oMess.AddressInt = retSt.IsAddressInt();
                    oMess.Contact = oContact;
                    oMess.LocalContact = skyLib.getDisplayName(0);
                    oMess.DisplayName = oContact.DisplayName;
                    oMess.ContactID = oContact.Id;
                    // Addresses that are not IsAddressInt send text with a random tag: "hello"
                    // becomes "~[ID:12345]hello". A body already starting with "~" gets one more,
                    // so "~x" becomes "~[ID:12345]~~x". The tag ranges from 10000 to 99998, since
                    // Next excludes its upper bound.
                    if (!retSt.IsAddressInt())
                    {
                        if (string.IsNullOrEmpty(MyAttFilePath))
                        {
                            string sMessId = myRandom.Next(10000, 99999).ToString();
                            string sFinalText = "~[ID:" + sMessId + "]";
                            string sBody;
                            if (sAddText.Length > 0 && sAddText.IndexOf("~") == 0)
                            {
                                sBody = "~" + sAddText;
                            }
                            else
                            {
                                sBody = sAddText;
                            }
                            sFinalText = sFinalText + sBody;
                            oMess.MessageText = sFinalText;
                            oMess.MessID = sMessId;
                            oMess.Status = "Pending";
                            // The message is shown as sending before it is handed over, so it
                            // appears in the view at once.
                            skyLib.ChatMessageShowSending(oMess);
                            skyLib.sendSMS(oMess, 0);
                        }
                        else
                        {
                            // With an attachment, the file alone is sent and the typed text is not
                            // used.
                            if (myOSLP_Info != null)
                            {
                                myOSLP_Info.vgaSendFile(oContact, MyAttFilePath, false, null, this);
                            }
                        }
                    }
                    else
                    {
                        // IsAddressInt addresses refuse attachments with a message box; text is
                        // sent with the second send mode.
                        if (!string.IsNullOrEmpty(MyAttFilePath))
                        {
                            new ThreadedMessageBox(this, RennoZa.LanmeniaII.Properties.Resources.AttachmentViaGsmNotAllowed(), RennoZa.LanmeniaII.Properties.Resources.AppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            oMess.MessageText = sAddText;
                            oMess.Status = "Pending";
                            skyLib.ChatMessageShowSending(oMess);
                            skyLib.sendSMS(oMess, 1);
                        }
                    }
                }
            }
            MyAttFilePath = "";
            pnBottomMenu.SetAttachment(false);

        }

        /// <summary>
        /// Three filter groups (images, audio, video) joined by "|" in the caption|patterns form
        /// the file dialog expects.
        /// </summary>
        public void MakeFileFilter()
        {
            string sFilter = "";
            sFilter = sFilter + RennoZa.LanmeniaII.Properties.Resources.ImageFilesCaption() + "|*.gif;*.jpeg;*.jpg;*.png";
            sFilter = sFilter + "|" + RennoZa.LanmeniaII.Properties.Resources.AudioFilesCaption() + "|*.mpeg;*.aif;*.aiff;*.aifc;*.3gp;*.wav;*.amr;*.mp3";
            sFilter = sFilter + "|" + RennoZa.LanmeniaII.Properties.Resources.VideoFilesCaption() + "|*.mov;*.mp4;*.m4v";
            dlgPickAtt.Filter = sFilter;
        }

        private void pnBottomMenu_SendClicked(object sender, System.EventArgs e)
        {
            SendMessage();
        }

        /// <summary>
        /// Closes any capture panel, overlay and emoticon panel before opening the modal file
        /// dialog.
        /// </summary>
        private void pnBottomMenu_AttachClicked(object sender, System.EventArgs e)
        {
            if (pnAttVideo.Visible)
            {
                HideVideoPanel(true);
            }
            if (pnAttVoice.Visible)
            {
                HideVoicePanel();
            }
            if (pnAttPhoto.Visible)
            {
                HidePhotoPanel(true);
            }
            if (bGrayedMode)
            {
                IsGrayedMode = false;
            }
            if (pnEmoticons.Visible)
            {
                pnEmoticons.Visible = false;
                this.PerformLayout();
            }
            PickAttachmentFile();
        }

        /// <summary>
        /// Each capture button closes the other panels and toggles its own; the voice and video
        /// handlers follow the same pattern.
        /// </summary>
        private void pnBottomMenu_PhotoClicked(object sender, System.EventArgs e)
        {
            if (pnEmoticons.Visible)
            {
                pnEmoticons.Visible = false;
                this.PerformLayout();
            }
            if (pnAttVideo.Visible)
            {
                HideVideoPanel(true);
            }
            if (pnAttVoice.Visible)
            {
                HideVoicePanel();
            }
            if (!pnAttPhoto.Visible)
            {
                ShowPhotoPanel();
                return;
            }
            HidePhotoPanel(true);
        }

        private void pnBottomMenu_VoiceClicked(object sender, System.EventArgs e)
        {
            if (pnAttVideo.Visible)
            {
                HideVideoPanel(true);
            }
            if (pnAttPhoto.Visible)
            {
                HidePhotoPanel(true);
            }
            if (pnEmoticons.Visible)
            {
                pnEmoticons.Visible = false;
                this.PerformLayout();
            }
            if (!pnAttVoice.Visible)
            {
                ShowVoicePanel();
                return;
            }
            HideVoicePanel();
        }

        private void pnBottomMenu_VideoClicked(object sender, System.EventArgs e)
        {
            if (pnAttPhoto.Visible)
            {
                HidePhotoPanel(true);
            }
            if (pnAttVoice.Visible)
            {
                HideVoicePanel();
            }
            if (pnEmoticons.Visible)
            {
                pnEmoticons.Visible = false;
                this.PerformLayout();
            }
            if (!pnAttVideo.Visible)
            {
                ShowVideoPanel();
                return;
            }
            HideVideoPanel(true);
        }

        /// <summary>
        /// The worker thread only marshals the call back to the UI thread through
        /// webScroller.Invoke, so the resize runs once the UI thread processes messages again.
        /// </summary>
        public void ReStylePanelAttachment(PanelAttachmentBase pnAtt)
        {
            System.Threading.Thread oThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ReStylePanelAttachmentThread));
            oThread.Start(pnAtt);
        }

        /// <summary>
        /// Fits the panel into the scroller at 4:3 for its inner area (size minus margins), with 10
        /// px spacing. For a 432x300 scroller and zero margins, the ratio 412/280 is about 1.47,
        /// above 4/3, so the height is 280 and the width is 373, at left 29 and top 10.
        /// </summary>
        public void ReStylePanelAttachmentThread(object oPanel)
        {
            if (oPanel == null || !(oPanel is PanelAttachmentBase))
            {
                return;
            }
            PanelAttachmentBase pnAtt = oPanel as PanelAttachmentBase;
            // Called first from the worker thread; it re-invokes itself on the UI thread and the
            // worker's pass returns.
            if (webScroller.InvokeRequired)
            {
                webScroller.Invoke(new Action<PanelAttachmentBase>(ReStylePanelAttachmentThread), new object[] { oPanel });
                return;
            }
            int iHorzSpace = 10;
            int iVertSpace = 10;
            int iWidth, iHeight, iTop, iLeft;
            double dRatio = (webScroller.ClientRectangle.Width - 2 * (iHorzSpace + pnAtt.HorzMargin())) / (double)(webScroller.Height - 2 * (iVertSpace + pnAtt.VertMargin()));
            if (dRatio <= 4.0 / 3.0)
            {
                iWidth = webScroller.ClientRectangle.Width - 2 * iHorzSpace;
                iHeight = (int)(0.75 * (iWidth - 2 * pnAtt.HorzMargin())) + 2 * pnAtt.VertMargin();
            }
            else
            {
                iHeight = webScroller.Height - 2 * iVertSpace;
                iWidth = (int)(4.0 / 3.0 * (iHeight - 2 * pnAtt.VertMargin())) + 2 * pnAtt.HorzMargin();
            }
            iTop = (webScroller.Height - iHeight) / 2;
            iLeft = (webScroller.ClientRectangle.Width - iWidth) / 2;
            pnAtt.Location = new Point(iLeft, iTop);
            pnAtt.Size = new Size(iWidth, iHeight);
            pnAtt.BringToFront();
        }

        /// <summary>
        /// Capture starts before the panel is shown and sized; the voice panel is shown without a
        /// StartCapture call.
        /// </summary>
        private void ShowPhotoPanel()
        {
            IsGrayedMode = true;
            pnAttPhoto.StartCapture();
            pnAttPhoto.Show();
            ReStylePanelAttachment(pnAttPhoto);
            pnBottomMenu.SetAttachment(false);
        }

        /// <summary>
        /// Passing false hides the panel but leaves capture running, which ReleaseCaptureWindow
        /// relies on.
        /// </summary>
        private void HidePhotoPanel(bool bStop)
        {
            if (bStop)
            {
                pnAttPhoto.StopCapture();
            }
            IsGrayedMode = false;
            pnAttPhoto.Hide();
        }

        private void ShowVideoPanel()
        {
            IsGrayedMode = true;
            pnAttVideo.StartCapture();
            pnAttVideo.Show();
            ReStylePanelAttachment(pnAttVideo);
            pnBottomMenu.SetAttachment(false);
        }

        private void HideVideoPanel(bool bStop)
        {
            if (bStop)
            {
                pnAttVideo.StopCapture();
            }
            IsGrayedMode = false;
            pnAttVideo.Hide();
        }

        private void ShowVoicePanel()
        {
            IsGrayedMode = true;
            pnAttVoice.Show();
            ReStylePanelAttachment(pnAttVoice);
            pnBottomMenu.SetAttachment(false);
        }

        private void HideVoicePanel()
        {
            IsGrayedMode = false;
            pnAttVoice.Hide();
        }

        /// <summary>
        /// Copies the file into the attachments folder under a name from getFileName with the same
        /// extension, then sends at once. If anything in the try fails, the original path is kept,
        /// a warning is logged and the send still runs.
        /// </summary>
        private void handleAttFromFile(string sPath)
        {
            MyAttFilePath = sPath;
            try
            {
                string sNewPath = myOSLP_Info.getFileName(FolderType.ftAtt, Path.GetExtension(MyAttFilePath));
                File.Copy(MyAttFilePath, sNewPath);
                MyAttFilePath = sNewPath;
                CommonLogger.Debug("PanelMessageOperator: handleAttFromFile: file coiped successfuly", null);
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("PanelMessageOperator: handleAttFromFile: problem copying file", ex);
            }
            SendMessage();
        }

        /// <summary>
        /// Cancelling the dialog clears the attachment; OK sends immediately through
        /// handleAttFromFile.
        /// </summary>
        public void PickAttachmentFile()
        {
            DialogResult res = dlgPickAtt.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                handleAttFromFile(dlgPickAtt.FileName);
            }
            else
            {
                MyAttFilePath = "";
            }
            pnBottomMenu.SetAttachment(false);
        }

        public void OnGrayedModeChanged()
        {
        }

        private void pnBottomMenu_EmoticonsClicked(object sender, System.EventArgs e)
        {
            pnEmoticons.Visible = !pnEmoticons.Visible;
            this.PerformLayout();
        }

        private void pnBottomMenu_TextFocused(object sender, System.EventArgs e)
        {
            if (pnEmoticons.Visible)
            {
                pnEmoticons.Visible = false;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Inserts the emoticon's shortcut text into the input; DisplayMessages later turns the
        /// shortcut into an image. Empty selections are ignored.
        /// </summary>
        private void pnEmoticons_EmoticonSelected(object sender, EmoticonSelectedEventArgs e)
        {
            string sEmoticon = e.Emoticon;
            if (string.IsNullOrEmpty(sEmoticon))
            {
                return;
            }
            pnBottomMenu.InsertText(sEmoticon);
            pnEmoticons.Visible = false;
        }

        /// <summary>
        /// Redraws and returns true only when the message belongs to the contact shown, or in
        /// multi-chat mode to any contact in myContacts. A message without a ContactID is never
        /// taken.
        /// </summary>
        public bool CheckNewMessage(ChatMessage oMess)
        {
            if (!bMessagingMultiChat)
            {
                if (item == null || item.Contact == null)
                {
                    return false;
                }
            }
            else if (myContacts == null && myContacts.Count == 0)
            {
                return false;
            }
            if (string.IsNullOrEmpty(oMess.ContactID))
            {
                return false;
            }
            if (!bMessagingMultiChat)
            {
                if (item.Contact.Id == oMess.ContactID)
                {
                    RefreshView();
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < myContacts.Count; i++)
                {
                    if (oMess.ContactID == myContacts[i].Id)
                    {
                        RefreshView();
                        return true;
                    }
                }
            }
            return false;
        }

        public bool GetHeightLocked() { return bHeightLocked; }

        public void SetHeightLocked(bool val) { bHeightLocked = val; }

        public int GetNormalHeight() { return iNormalHeight; }

        public void SetNormalHeight(int val) { iNormalHeight = val; }

        /// <summary>
        /// Records the normal height unless locked, and repositions the overlay for the new size.
        /// </summary>
        private void PanelMessageOperator_Resize(object sender, System.EventArgs e)
        {
            if (!bHeightLocked)
            {
                iNormalHeight = this.Height;
            }
            GrayedPosition();
        }

        /// <summary>
        /// Re-fits each visible capture panel to the new scroller size.
        /// </summary>
        private void webScroller_Resize(object sender, System.EventArgs e)
        {
            if (pnAttPhoto.Visible)
            {
                ReStylePanelAttachment(pnAttPhoto);
            }
            if (pnAttVideo.Visible)
            {
                ReStylePanelAttachment(pnAttVideo);
            }
            if (pnAttVoice.Visible)
            {
                ReStylePanelAttachment(pnAttVoice);
            }
        }

        private void pnAttVideo_CloseClicked(object sender, System.EventArgs e)
        {
            HideVideoPanel(true);
        }

        private void pnAttPhoto_CloseClicked(object sender, System.EventArgs e)
        {
            HidePhotoPanel(true);
        }

        private void pnAttVoice_CloseClicked(object sender, System.EventArgs e)
        {
            HideVoicePanel();
        }

        /// <summary>
        /// Photo is checked before video; voice is never returned.
        /// </summary>
        public System.Windows.Forms.Control GetActiveCapturePanel()
        {
            if (pnAttPhoto.IsCapturing())
            {
                return pnAttPhoto;
            }
            if (pnAttVideo.IsCapturing())
            {
                return pnAttVideo;
            }
            return null;
        }

        /// <summary>
        /// Hides the capturing panel without stopping it and returns its preview handle;
        /// IntPtr.Zero when nothing is capturing.
        /// </summary>
        public IntPtr ReleaseCaptureWindow()
        {
            if (pnAttPhoto.IsCapturing())
            {
                HidePhotoPanel(false);
                return pnAttPhoto.GetPreviewHandle();
            }
            if (pnAttVideo.IsCapturing())
            {
                HideVideoPanel(false);
                return pnAttVideo.GetPreviewHandle();
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// The label carries the saved file's path. Sending runs before the panel is hidden and
        /// capture stopped.
        /// </summary>
        private void pnAttPhoto_FileSaved(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            handleAttFromFile(e.Label);
            HidePhotoPanel(true);
        }

        private void pnAttVideo_FileSaved(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            handleAttFromFile(e.Label);
            HideVideoPanel(true);
        }

        private void pnAttVoice_FileSaved(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            handleAttFromFile(e.Label);
            HideVoicePanel();
        }

        private void oHelper_MoreClicked(object sender, System.EventArgs e)
        {
            DownloadMore();
        }

        //Upon right clicking a text message offer forwarding it.
        private void oHelper_MessageRightClicked(object sender, MessageClickedEventArgs e)
        {
            if (myOSLP_Info != null && grayedView == null)
            {
                rightClickedMsg = SQLite3Chat.getInstance().getMessageWithID(e.MessID);
                if (rightClickedMsg.Id == e.MessID && string.IsNullOrEmpty(rightClickedMsg.AttID))
                {
                    DevExpress.XtraBars.BarButtonItem reSendMenuItem = new DevExpress.XtraBars.BarButtonItem(barManager1, RennoZa.LanmeniaII.Properties.Resources.ForwardCaption());
                    reSendMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(reSendMenuItem_ItemClick);
                    DevExpress.XtraBars.PopupMenu myMenu = new DevExpress.XtraBars.PopupMenu();
                    myMenu.Manager = barManager1;
                    myMenu.AddItem(reSendMenuItem);
                    myMenu.ShowPopup(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        //Upon clicking an attachment download or open it, upon clicking a link open it.
        private void oHelper_MessageLeftClicked(object sender, MessageClickedEventArgs e)
        {
            if (myOSLP_Info != null && grayedView == null)
            {
                if (string.IsNullOrEmpty(e.MessTxt))
                {
                    rightClickedMsg = SQLite3Chat.getInstance().getMessageWithID(e.MessID);
                    if (rightClickedMsg.Id != e.MessID)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(rightClickedMsg.AttID))
                    {
                        return;
                    }
                    if (rightClickedMsg.AttType.Length < 1)
                    {
                        return;
                    }
                    // Only attachments, not in error, are handled.
                    if (rightClickedMsg.Status == "Error")
                    {
                        return; //no download if attachment faulted
                    }

                    if (string.IsNullOrEmpty(rightClickedMsg.PathFull))
                    {
                        // No local file: a target name is made from the characters of AttType from
                        // index 2 onward and the download goes through the phone panel. With a
                        // local file, the file is opened through the shell.
                        string sFileName = myOSLP_Info.getFileName(FolderType.ftAtt, rightClickedMsg.AttType.Substring(2));
                        if (myPhoneOSLP != null)
                        {
                            myPhoneOSLP.downloadFileWebApi(sFileName, rightClickedMsg, true);
                        }
                    }
                    else
                    {
                        Process.Start(new ProcessStartInfo(rightClickedMsg.PathFull) { UseShellExecute = true });
                    }
                }
                else
                {
                    Uri oLink;
                    // Only absolute http or https links are opened.
                    if (Uri.TryCreate(e.MessTxt, UriKind.Absolute, out oLink) && (oLink.Scheme == Uri.UriSchemeHttp || oLink.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(oLink.AbsoluteUri);
                    }
                }
            }
        }

        public void OnPanelShown()
        {
        }

        /// <summary>
        /// The browser is sized to its document first. After a "Show more..." load the flag is
        /// cleared and the position kept; otherwise the view scrolls to the newest message.
        /// </summary>
        private void webBrowserMessages_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            SetScrollPosition();

            if (bDownloadingMore)
            {
                bDownloadingMore = false;
                return;
            }

            webScroller.VerticalScroll.Value = webScroller.VerticalScroll.Maximum;
        }

        /// <summary>
        /// Turns off the browser's own scrolling and makes it as tall as its document, so
        /// webScroller scrolls. A document shorter than the scroller is docked Bottom, so few
        /// messages sit next to the input; a longer one is docked Top. Without a document body, the
        /// browser is docked Top at 100 px.
        /// </summary>
        private void SetScrollPosition()
        {
            if (webBrowserMessages.Document != null && webBrowserMessages.Document.Body != null)
            {
                if (webBrowserMessages.ScrollBarsEnabled)
                    webBrowserMessages.ScrollBarsEnabled = false;

                if (webBrowserMessages.AllowWebBrowserDrop)
                    webBrowserMessages.AllowWebBrowserDrop = false;

                int webBrowserHeight = webBrowserMessages.Document.Body.ScrollRectangle.Height;
                if (webBrowserHeight >= webScroller.Height)
                {
                    if (webBrowserMessages.Dock != DockStyle.Top)
                    {
                        webBrowserMessages.Dock = DockStyle.Top;
                    }
                }
                else
                {
                    if (webBrowserMessages.Dock != DockStyle.Bottom)
                    {
                        webBrowserMessages.Dock = DockStyle.Bottom;
                    }
                }
                webBrowserMessages.Height = webBrowserHeight;
            }
            else
            {
                if (webBrowserMessages.Dock != DockStyle.Top)
                {
                    webBrowserMessages.Dock = DockStyle.Top;
                }

                webBrowserMessages.Height = 100;
            }
        }

        /// <summary>
        /// Re-fits whenever the browser is resized, for example when a new width reflows the text.
        /// </summary>
        private void webBrowserMessages_SizeChanged(object sender, System.EventArgs e)
        {
            SetScrollPosition();
        }

        /// <summary>
        /// Opens the contact picker to forward the right-clicked text message.
        /// </summary>
        private void reSendMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (myOSLP_Info != null && rightClickedMsg != null)
            {
                if (string.IsNullOrEmpty(rightClickedMsg.AttID))
                {
                    myOSLP_Info.vgaShowSelectContactList(rightClickedMsg, this);
                }
            }
        }

        /// <summary>
        /// Runs on each typing change. If the current contacts differ in count or order from those
        /// last notified, the old ones are told typing stopped and each current one is told typing
        /// started. The timer is then restarted, so 5 s without typing ends it.
        /// </summary>
        private void HandleTyping()
        {
            if (bTypingBusy)
            {
                return;
            }
            bTypingBusy = true;
            bool bChanged = false;
            if (myChatContacts.Count != myTypingContacts.Count)
            {
                bChanged = true;
            }
            if (!bChanged)
            {
                for (int i = 0; i < myChatContacts.Count; i++)
                {
                    if (myChatContacts[i].Id != myTypingContacts[i].Id)
                    {
                        bChanged = true;
                        break;
                    }
                }
            }
            if (bChanged)
            {
                StopTyping();
                for (int i = 0; i < myChatContacts.Count; i++)
                {
                    myTypingContacts.Add(myChatContacts[i]);
                }
                if (!bTypingSent && myTypingContacts.Count > 0)
                {
                    for (int i = 0; i < myTypingContacts.Count; i++)
                    {
                        SendTyping(myTypingContacts[i], true);
                    }
                }
            }
            timTimer.Stop();
            timTimer.Start();
            bTypingBusy = false;
        }

        /// <summary>
        /// A notification goes out only when the contact uses a profile and its CurrentProfile
        /// index is inside the profile list; that profile's Login is the target.
        /// </summary>
        private void SendTyping(Contact oContact, bool bTyping)
        {
            if (oContact.MessageChannel.UseProfile && oContact.Profiles.Count() > oContact.CurrentProfile)
            {
                myOSLP_Info.vgaSendTyping(oContact.Profiles.itemAt(oContact.CurrentProfile).Login, bTyping);
            }
        }

        /// <summary>
        /// Tells every notified contact that typing stopped and forgets them, so the next
        /// HandleTyping starts a fresh round.
        /// </summary>
        private void StopTyping()
        {
            for (int i = 0; i < myTypingContacts.Count; i++)
            {
                SendTyping(myTypingContacts[i], false);
            }
            myTypingContacts.Clear();
            timTimer.Stop();
            bTypingSent = false;
        }

        private void pnBottomMenu_TypingChanged(object sender, System.EventArgs e)
        {
            HandleTyping();
        }

        private void timTimer_Tick(object sender, System.EventArgs e)
        {
            StopTyping();
        }

        /// <summary>
        /// Handles an incoming typing notice by login. If typing stopped or no contacts are shown,
        /// any indicator is removed and the view redrawn only if one was shown. Each contact's scan
        /// starts by clearing the id, so a login that matches no profile leaves it empty; only a
        /// match triggers RefreshView.
        /// </summary>
        internal void SetTypingContact(string sLogin, bool bTyping)
        {
            if (myChatContacts.Count == 0 || !bTyping)
            {
                if (sTypingContactId != "")
                {
                    sTypingContactId = "";
                    RefreshView();
                }
                return;
            }
            for (int i = 0; i < myChatContacts.Count; i++)
            {
                Contact oContact = myChatContacts[i];
                int iProfiles = oContact.Profiles.Count();
                sTypingContactId = "";
                for (int j = 0; j < iProfiles; j++)
                {
                    if (oContact.Profiles.itemAt(j).Login == sLogin)
                    {
                        sTypingContactId = oContact.Id;
                        RefreshView();
                        return;
                    }
                }
            }
        }
    }
}
