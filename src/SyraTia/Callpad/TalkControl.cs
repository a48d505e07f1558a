/*
 * A call-pad user control that keeps the call dictionaries and the contact and transfer-contact
 * lists, and passes shared dependencies and contact updates to its child views. SetGlobalAccess
 * and SetServiceAccess hand their clients to the call views and the chat list, so they should run
 * before those children need them. UpdateContacts copies both contact lists into the control's own
 * lists. It then sends them to the invitation slider, the chat list and all three call views, and
 * gives the chat list the earliest card-call creation time. The expanded flag drives Redraw, and
 * the constructor stacks the line list, chat list and slider into the same slot below the header.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.Chat;
using RennoZa.App.DataTypes;
using RennoZa;
using RennoZa.App;
using RennoZa.GarsaRo.Common;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using GCNEBDAKMFJBNFKMOGPHGHPLBIHJBIIMHMII;
using RennoZa.Common.GlobalAccess;
using RennoZa.DraneVex.Message;

namespace SyraTia.Callpad
{
    internal partial class TalkControl : UserControl
    {
        /* List of calls that can be shown in card mode */
        public Dictionary<string, AppCallInfo> CardCalls = null;

        /* List of calls that can be shown in transfer card mode */
        public Dictionary<string, AppCallInfo> TransferCardCalls = null;

        public Dictionary<string, AppCallInfo> SecondaryCalls = null;

        public Dictionary<string, AppCallInfo> ActiveCalls = null;

        public AppCallInfo CurrentCall = null;     /* Current call */

        public bool IsLocked;

        /* events */
        public event LabelEditEventHandler LabelEdited;

        /// <summary>
        /// Returns the flag last set through SetExpanded; it is false until then.
        /// </summary>
        public bool IsExpanded()
        {
            return expanded;
        }

        /// <summary>
        /// Redraw runs on every call, even when the value does not change, so the layout always
        /// matches the stored flag.
        /// </summary>
        public void SetExpanded(bool b)
        {
            expanded = b;
            Redraw();
        }

        /// <summary>
        /// The same instance is kept in globalAccess and given to the three call views and the chat
        /// list, so they all share one access object.
        /// </summary>
        public void SetGlobalAccess(IVippieIIGlobalAccess b)
        {
            globalAccess = b;
            mainCallView.SetGlobalAccess(globalAccess);
            secondCallView.SetGlobalAccess(globalAccess);
            thirdCallView.SetGlobalAccess(globalAccess);
            chatList.SetGlobalAccess(globalAccess);
        }

        protected IVippieIIGlobalAccess globalAccess = null;

        /// <summary>
        /// Only the main call view and the chat list get the web API client; the second and third
        /// call views are not given it here.
        /// </summary>
        public void SetServiceAccess(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient b)
        {
            serviceAccess = b;
            mainCallView.WebApi = serviceAccess;
            chatList.SetWebApi(serviceAccess);
        }

        protected RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient serviceAccess = null;

        private Queue<PanelStep> messageQueue = new Queue<PanelStep>();
        private Mutex queueMutex = new Mutex();


        /* Info ABOUT THE LIST OF CONTACTS WE HAVE */
        public List<Contact> Contacts = new List<Contact>();
        public int SelectedContactIndex;
        /// <summary>
        /// Busy flag for UpdateContacts; a second call polls until the first one clears it.
        /// </summary>
        private bool updatingContacts = false;

        /* TRANSFER: Info about the list of contacts we have */
        public List<Contact> TransferContacts = new List<Contact>();
        /* TRANSFER */

        /* STATE */
        public event EventHandler StateChanged;

        private bool sliding = false;
        private int slideStep = 12;
        private int slideOffset = 0;
        private int slideTarget = 0;
        private PanelStep currentQueueItem;
        private bool refreshPending = false;
        private int rowSpacing = 4;
        private int columnSpacing = 4;
        private int pageCount = 1;
        private bool firstLayout;
        private int tickCount;
        private AppCenter appCenter = null;
        private Bitmap backgroundImage;
        private Bitmap tabbarBackgroundImage;
        private Bitmap handsetIcon;
        private Bitmap divertIcon;
        private Bitmap handsetMuteIcon;
        private Bitmap incomingCallBadge;
        private Bitmap outgoingCallBadge;
        private Bitmap holdBadge;
        private Bitmap forwardBadge;
        private Bitmap detailsIcon;
        private bool layoutDirty = false;
        private bool resizing = false;
        private bool expanded = false;

        private IContainer components;
        private LabelControl rowFourLabel;
        private LabelControl titleLabel;
        private LabelControl headerLabel;
        private LabelControl subtitleLabel;
        private LabelControl rowOneLabel;
        private LabelControl separatorLabel;
        private LabelControl rowThreeLabel;
        private LabelControl rowTwoOverlayLabel;
        private LabelControl rowOneOverlayLabel;
        private LabelControl rowTwoLabel;
        private LabelControl rowFourOverlayLabel;
        private LabelControl anchorLabel;
        private System.Windows.Forms.Timer refreshTimer;
        private LineListPanel lineList;
        private RennoZa.DraneVex.Message.PanelMessageOperator chatList;
        private System.Windows.Forms.Timer animationTimer;
        private LabelControl lineListHeaderLabel;
        private InvitationSlider invitationSlider;
        private RennoZa.DraneVex.Message.PanelAttVoice thirdCallView;
        private RennoZa.DraneVex.Message.PanelAttVideo secondCallView;
        private RennoZa.DraneVex.Message.CameraPreviewControl mainCallView;
        private OpenFileDialog openFileDialog;
        private LabelControl infoLabel;
        private LabelControl statusLabel;
        private LabelControl durationLabel;
        private LabelControl rowThreeOverlayLabel;
        private LabelControl nameLabel;
        private System.Windows.Forms.Timer statusTimer;
        private LabelControl numberLabel;
        private System.Windows.Forms.Timer delayTimer;

        public TalkControl()
        {
            // InitializeComponent has to run first because it creates the child controls that the
            // following lines position.
            this.InitializeComponent();
            this.appCenter = AppCenter.Instance;

            /* Delay/Hide during initialization */
            this.AlignOverlayLabels();
            this.DoubleBuffered = true;
            this.CKMPPEKDHBBFGLGGJAKDLOAAJKNLDBHNDGJK();

            /* LINE LIST */
            this.lineList.Visible = false;
            // The header of the line list overlaps the bottom of headerLabel by
            // LineListHeaderOverlap pixels.
            this.lineListHeaderLabel.Top = this.headerLabel.Top + this.headerLabel.Height - LineListHeaderOverlap;
            // The line list's Top is header top plus header height, and its Height is
            // ExpandedHeight minus both, so its bottom edge lands exactly at ExpandedHeight.
            this.lineList.Height = ExpandedHeight - lineListHeaderLabel.Height - lineListHeaderLabel.Top;
            this.lineList.Top = this.lineListHeaderLabel.Top + this.lineListHeaderLabel.Height;

            /* CHAT LIST */
            this.chatList.Visible = false;
            this.chatList.Height = this.chatList.GetNormalHeight();
            // The chat list and the invitation slider take the line list's Top, so all three fill
            // the same slot and start hidden.
            this.chatList.Top = this.lineList.Top;

            /* INVITATION SLIDER */
            this.invitationSlider.Visible = false;
            this.invitationSlider.Top = this.lineList.Top;
        }

        /// <summary>
        /// Turns the anchor label's position into the parent's coordinates by adding this control's
        /// offset; a control at (100,50) with the label at (10,20) gives (110,70).
        /// </summary>
        public Point GetAnchorLocation()
        {
            return new Point(this.Left + anchorLabel.Left, this.Top + anchorLabel.Top);
        }

        /// <summary>
        /// Only Top is copied, so each overlay lines up on its row label's line and keeps its own
        /// Left.
        /// </summary>
        public void AlignOverlayLabels()
        {
            this.rowOneOverlayLabel.Top = this.rowOneLabel.Top;
            this.rowTwoOverlayLabel.Top = this.rowTwoLabel.Top;
            this.rowThreeOverlayLabel.Top = this.rowThreeLabel.Top;
            this.rowFourOverlayLabel.Top = this.rowFourLabel.Top;
        }

        /* STATE */
        public void UpdateContacts(List<Contact> newList, List<Contact> newListSel)
        {
            while (this.updatingContacts == true)
            {
                // Polls in 10 ms sleeps while another update holds the flag.
                Thread.Sleep(10);
            }
            this.updatingContacts = true;
            // The existing lists are cleared and refilled rather than replaced, so any reference
            // to Contacts or TransferContacts held elsewhere sees the new contents.
            this.Contacts.Clear();
            foreach (Contact c in newList)
            {
                this.Contacts.Add(c);
            }

            this.TransferContacts.Clear();
            foreach (Contact c in newListSel)
            {
                this.TransferContacts.Add(c);
            }

            // The flag is released before the child controls are updated, so it covers only the
            // copy into the two lists.
            this.updatingContacts = false;
            this.invitationSlider.setContact(newList, newListSel);

            {
                // Starts at now and keeps the earliest Creation_time among CardCalls. Calls
                // created 2 and 5 minutes ago give the time from 5 minutes ago. Future times are
                // skipped, and with no card calls the value stays at now.
                DateTime olddate = DateTime.Now;
                foreach (var value in CardCalls)
                {
                    if (value.Value.Creation_time < olddate)
                    {
                        // Because the value is rebuilt from Ticks alone, the result has
                        // DateTimeKind.Unspecified.
                        olddate = new DateTime(value.Value.Creation_time.Ticks);
                    }
                }


                // The chat list gets the earliest card-call time before it gets the contacts.
                this.chatList.SetLoaded(olddate);
                this.chatList.setContact(newList, newListSel);
            }

            // The views get the caller's lists, not the copies held in Contacts and
            // TransferContacts.
            this.mainCallView.setContact(newList, newListSel);
            this.secondCallView.setContact(newList, newListSel);
            this.thirdCallView.setContact(newList, newListSel);

            // The extra step runs only when the new contact list is empty.
            if (this.Contacts.Count == 0)
            {
                this.EEHNCIMFADOBDHCKJOFBBHIACMCMONCAIOKE();
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateMessageProgress(ChatMessage cm, double p)
        {
            // Forwards the progress value for the message to the chat list unchanged.
            this.chatList.UpdateMessageProgress(cm, p);
        }

        public void MarkMessageRead(ChatMessage cm)
        {

            // The stored status moves from "New" to "Read" for the message's contact only when the
            // chat list reports that it updated the message.
            if (this.chatList.ChatMessageUpdated(cm))
                SQLite3Chat.getInstance().changeStatusForMessage(cm.Contact, "New", "Read");

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool HasCardCalls()
        {
            // Both a null dictionary and an empty one give false.
            if (this.CardCalls != null && this.CardCalls.Count > 0)
            {
                return true;
            }

            return false;
        }

    }
}
