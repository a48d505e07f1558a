/*
 * Shows one contact as a header, a profile row, phone rows and a per-day summary of recent calls
 * and messages, and switches to a list of editable phone rows for editing. updateThisView queues a
 * worker-thread updater that waits its turn and then runs UpdateView on the UI thread; that picks
 * the primary profile and rebuilds the view through RefreshContact. Editing starts with
 * LoadEditPhones filling editPhones, after which SetEditMode(true) builds one edit row per entry
 * plus a blank trailing row. Save copies the rows that hold a number into a new Contact and sends
 * it through the web API, or deletes the contact when none remain. Recents clicks are resolved in
 * two steps: MouseDown picks the line type and Click acts on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common;
using RennoZa.Common.Contacts;
using RennoZa.App;



using RennoZa.Common.History;
using RennoZa.Common.Chat;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Contacts;
using RennoZa.GarsaRo.Contacts;
using RennoZa.LanmeniaII.Properties;

using RennoZa.LanmeniaII.Core;

namespace RennoZa.LanmeniaII.PersonalContacts 
{
    partial class ContactEditDetails: ContactItemDisplayBase
    {
        /// <summary>
        /// View-mode rows, one per entry of item.Phones; UpdatePhonePanels keeps row i bound to
        /// phone i.
        /// </summary>
        protected List<ContactDetailsPhone> phonePanels;
        /// <summary>
        /// Edit rows kept parallel to editPhones, so row i shows editPhones[i]; the last row is the
        /// blank one appended by OnNumberEntered.
        /// </summary>
        protected List<ContactEditPhone> editPhonePanels;
        protected bool isEditMode;
        /// <summary>
        /// Chooses which of the two profile panels UpdateProfilePanel shows; RefreshContact resets
        /// it to false and the panels' Free/Paid events set it.
        /// </summary>
        protected bool showPaidProfile;
        /// <summary>
        /// Height of one row, shared by the profile row, phone rows and rows built in
        /// UpdateEditPanels.
        /// </summary>
        protected int rowHeight;

        AppCenter appCenter;

        ILanmeniaIIGlobalAccess globalAccess;
        RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi;

        /// <summary>
        /// Working copy edited in edit mode: profiles first, then phones. The add, clear and delete
        /// handlers change it together with editPhonePanels.
        /// </summary>
        private List<ContactItemPhone> editPhones;
        /// <summary>
        /// Number of lines written to lblRecent by the last UpdateRecent; MouseDown divides by it
        /// and does nothing while it is zero.
        /// </summary>
        private int recentLineCount;
        /// <summary>
        /// Set on MouseDown and read on Click, so a click acts on the line that was under the
        /// pointer when the button went down.
        /// </summary>
        private EItemType selectedRecentType;

        /*
         * Every updateThisView() call queues an InternalUpdater here and starts a thread for it.
         * The updater waits until it is the first one in the list, refreshes the view on the UI thread
         * and removes itself from the list afterwards (also when the refresh fails).
         */
        private List<ContactEditDetails.InternalUpdater> updatersList = new List<ContactEditDetails.InternalUpdater>();
        /// <summary>
        /// Zero-based lblRecent line indexes, counted from the top, that show call groups; every
        /// other line shows a message group.
        /// </summary>
        private List<int> recentCallLines = new List<int>();

        public ILanmeniaIIGlobalAccess GetGlobalAccess()
        {
            return globalAccess;
        }
        /// <summary>
        /// Also hands the value to both profile panels. Phone and edit rows that already exist keep
        /// their old value; rows built later read the field.
        /// </summary>
        public void SetGlobalAccess( ILanmeniaIIGlobalAccess value)
        {
            globalAccess = value;
            pnlCurrentProfileFree.SetGlobalAccess( globalAccess);
            pnlCurrentProfilePaid.SetGlobalAccess( globalAccess);
        }
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient GetWebApi()
        {
            return webApi;
        }
        /// <summary>
        /// Same rule as SetGlobalAccess: both profile panels get the client at once, rows read it
        /// when they are created.
        /// </summary>
        public void SetWebApi( RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value)
        {
            webApi = value;
            pnlCurrentProfileFree.SetWebApi( webApi);
            pnlCurrentProfilePaid.SetWebApi( webApi);
        }

        /// <summary>
        /// InitializeComponent must run first, because the profile panel's height is read right
        /// after it. The view starts in view mode with the edit area hidden.
        /// </summary>
        public ContactEditDetails()
        {
            InitializeComponent();

            appCenter = AppCenter.Instance;

            // Read from the designer layout, so it is the free profile panel's 41 pixels unless
            // that layout changes.
            rowHeight = pnlCurrentProfileFree.Height;

            LocalizeTexts();
            InitPanelLists();

            this.Dock = DockStyle.Fill;

            isEditMode = false;
            pnlBottomEdit.Visible = false;
            pnlBottomView.Dock = DockStyle.Fill;
        }

        internal void LocalizeTexts()
        {
            lblRecentTitle.Text = Resources.RecentsTitle();
        }

        /// <summary>
        /// Requires item. Each profile becomes a phone with both flags true and 0.0; phones of type
        /// noNumber are skipped. Example: one profile plus phones typed Mobile and noNumber gives
        /// two entries.
        /// </summary>
        public void LoadEditPhones()
        {
            editPhones = new List<ContactItemPhone>();
            for (int i = 0; i < item.Profiles.Count(); i++)
            {
                ContactItemProfile profile = item.Profiles.itemAt(i);
                ContactItemPhone phone = new ContactItemPhone(profile.ContactID, profile.Label, profile.Rank, profile.PhoneType, profile.Value, true, true, 0.0);
                editPhones.Add(phone);
            }
            for (int i = 0; i < item.Phones.Count(); i++)
                if (item.Phones.itemAt(i).PhoneType != EnumPhoneType.noNumber)
                    editPhones.Add(new ContactItemPhone(item.Phones.itemAt(i)));
        }

        /// <summary>
        /// Clears both the profiles and phones of the given contact, then adds back only rows whose
        /// number is non-empty after ReadInput. This drops the blank trailing row and leaves the
        /// contact with no profiles.
        /// </summary>
        public void StoreEditPhones( Contact contact)
        {
            contact.Profiles.Clear();
            contact.Phones.Clear();

            for (int i = 0; i < editPhonePanels.Count; i++)
            {
                editPhonePanels[i].ReadInput();
                if( editPhonePanels[i].GetPhone().Number.Length > 0)
                    contact.Phones.itemAdd( editPhonePanels[i].GetPhone());
            }
        }

        /// <summary>
        /// Runs on the UI thread through InternalUpdater. The engine goes to the profile panels
        /// only once, while the paid panel still has none. Refresh stops early with no contact or
        /// while the engine suspends refreshes; DoEvents pumps pending messages before and after
        /// the rebuild.
        /// </summary>
        public void UpdateView()
        {
            if ( engine != null && pnlCurrentProfilePaid.GetEngine() == null)
            {
                pnlCurrentProfilePaid.SetEngine( engine);
                pnlCurrentProfileFree.SetEngine( engine);
            }

            if( item == null)
                return;

            if (engine.isSuspendedRefresh())
                return;

            Application.DoEvents();

            SelectCurrentProfile();
            RefreshContact();

            Application.DoEvents();
        }

        public override void updateThisView( string text = null)
        {
            // When either dependency is missing, both are fetched again from the engine, which
            // also pushes them into the profile panels.
            if (engine is RennoZa.LanmeniaII.Core.LanmeniaIIEngine)
            {
                if( GetGlobalAccess() == null || GetWebApi() == null)
                {
                    SetGlobalAccess( ( (RennoZa.LanmeniaII.Core.LanmeniaIIEngine) engine).LanmeniaIIGlobalAccess);
                    SetWebApi( ( (RennoZa.LanmeniaII.Core.LanmeniaIIEngine)engine).LanmeniaIIWebApi);
                }
            }

            // The updater joins the list before its thread starts, so the thread's first check
            // finds it; updaters then run one at a time in call order, and this method returns
            // before any refresh happens.
            InternalUpdater updater = new InternalUpdater( this, updatersList);
            updatersList.Add(updater);
            
            Thread doUpdateThread = new Thread(new ThreadStart(updater.doUpdateOuter));
            doUpdateThread.Start();
        }

        public override void updateThisView()
        {
            updateThisView(null);
        }

        public void InitPanelLists()
        {
            phonePanels = new List<ContactDetailsPhone>();
            editPhonePanels = new List<ContactEditPhone>();
        }

        /// <summary>
        /// Order matters: the header gets the contact first, then SetEditMode(false) rebuilds the
        /// phone and profile rows and shows the view area, then recents are rebuilt. Any open edit
        /// is left.
        /// </summary>
        public void RefreshContact()
        {
            showPaidProfile = false;
            
            pnlContactHeader.SetContact( item);
            pnlContactHeader.UpdateControls();

            SetEditMode( false);
            UpdateRecent();
        }

        public void UpdateProfilePanel()
        {
            // Expects CurrentProfile to be a valid index, as SelectCurrentProfile sets it whenever
            // profiles exist.
            if (item.Profiles.Count() > 0)
            {
                pnlProfile.Height = rowHeight;

                ContactItemProfile profile = item.Profiles.itemAt(item.CurrentProfile);

                pnlCurrentProfileFree.SetProfile(profile);

                // A profile of any other type leaves the paid panel holding whatever profile it
                // had before.
                if (profile.Type == 1)
                {
                    pnlCurrentProfilePaid.SetProfile(profile);
                }

                if (showPaidProfile)
                {
                    pnlCurrentProfileFree.Visible = false;
                    pnlCurrentProfilePaid.Dock = DockStyle.Fill;
                    pnlCurrentProfilePaid.Visible = true;
                }
                else
                {
                    pnlCurrentProfilePaid.Visible = false;
                    pnlCurrentProfileFree.Dock = DockStyle.Fill;
                    pnlCurrentProfileFree.Visible = true;
                }
            }
            else
            {
                // Zero height collapses the profile row when the contact has no profiles.
                pnlProfile.Height = 0;
            }
        }

        public void UpdateEditPanels()
        {
            // Extra rows are disposed from the end, so the surviving rows keep their indexes.
            while (editPhones.Count < editPhonePanels.Count)
            {
                editPhonePanels[editPhonePanels.Count - 1].Dispose();
                editPhonePanels.RemoveAt(editPhonePanels.Count - 1);
            }

            while (editPhones.Count > editPhonePanels.Count)
            {
                ContactEditPhone panel = new ContactEditPhone();

                panel.SetGlobalAccess( globalAccess);
                panel.SetWebApi( webApi);
                panel.Dock = DockStyle.Top;
                panel.Height = rowHeight;
                panel.Parent = pnlBottomEdit;
                // A top-docked control brought to the front docks after the existing ones, so each
                // new row appears below the earlier rows, in list order.
                panel.BringToFront();

                editPhonePanels.Add(panel);
            }

            for (int i = 0; i < editPhones.Count; i++)
            {
                editPhonePanels[i].SetPhone(editPhones[i]);
            }

            // The last panel, or null when there are none, always passes OnNumberEntered's test,
            // so a blank row and blank phone are appended after the bound rows.
            OnNumberEntered(editPhonePanels.Count > 0 ? editPhonePanels[editPhonePanels.Count - 1] : null);

            for (int i = 0; i < editPhones.Count; i++)
            {
                AttachEditPanelHandlers(editPhonePanels[i]);
                editPhonePanels[i].UpdateControls();
            }
        }

        /// <summary>
        /// Same resize pattern as UpdateEditPanels, on item.Phones and pnlPhones; new rows also
        /// receive the engine.
        /// </summary>
        public void UpdatePhonePanels()
        {
            while (item.Phones.Count() < phonePanels.Count)
            {
                phonePanels[phonePanels.Count - 1].Dispose();
                phonePanels.RemoveAt(phonePanels.Count - 1);
            }

            while (item.Phones.Count() > phonePanels.Count)
            {
                ContactDetailsPhone panel = new ContactDetailsPhone();

                panel.SetEngine( engine);
                panel.SetGlobalAccess( globalAccess);
                panel.SetWebApi( webApi);
                panel.Dock = DockStyle.Top;
                panel.Height = rowHeight;
                panel.Parent = pnlPhones;
                panel.BringToFront();

                phonePanels.Add(panel);
            }

            for (int i = 0; i < item.Phones.Count(); i++)
            {
                // Right padding drops from 20 to 3 once there are more than three phones, the
                // point from which pnlPhones stops growing.
                phonePanels[i].Padding = new Padding( phonePanels[i].Padding.Left, phonePanels[i].Padding.Top, item.Phones.Count() > 3 ? 3 : 20, phonePanels[i].Padding.Bottom);

                phonePanels[i].SetPhone( item.Phones.itemAt(i));
            }

            // at most three rows are shown, the rest scrolls
            if (phonePanels.Count > 0)
            {
                // Example: five phones with 41-pixel rows give 3 × 41 = 123 pixels.
                pnlPhones.Height = Math.Min(phonePanels.Count, 3) * rowHeight;
            }
            else
            {
                pnlPhones.Height = 0;
            }
        }

        // fills lblRecent and lblRecentDates with the contact's messages and calls, grouped per day
        public void UpdateRecent()
        {
            // Each chat message and each history entry becomes a RecentItem with count 1 before
            // sorting and merging.
            List<RecentItem> items = new List<RecentItem>();
            int recentCount;

            // messages
            SQLite3Chat csql = SQLite3Chat.getInstance();
            csql.updateChatTable( item);
            recentCount = csql.getChatCount();

            for (int x = 0; x < recentCount; x++)
            {
                // Only the ticks are copied, so the new DateTime has an unspecified kind.
                items.Add(new RecentItem( EItemType.iSMS, new DateTime(csql.getChatItemAtInd(x, EMessageTableType.httCurrentMessage).DateAdded.Ticks), 1));
            }

            // calls
            SQLite3History hsql = SQLite3History.getInstance();
            hsql.updateHistoryTable(item.DisplayName, item.Id, EHistoryTableType.httCurrentHistory);
            recentCount = hsql.getHistoryCount();

            for (int x = 0; x < recentCount; x++)
            {
                HistoryDataItem hdi = hsql.getHistoryItemAtInd(x, EHistoryTableType.httCurrentHistory);
                items.Add(new RecentItem( EItemType.iCall, new DateTime(hdi.DateAdded.Ticks), 1));
            }
            hsql.updateHistoryTable();

            // Sorted with RecentItem's own ordering; the merge below depends on that order putting
            // same-day, same-type entries next to each other.
            items.Sort();
            // Walking backwards keeps RemoveAt(x) from shifting entries not yet visited. Example:
            // three adjacent calls on one day fold into one entry with Count 3.
            for (int x = items.Count - 1; x > 0; x--)
            {
                RecentItem current = items[x];

                if (current.Date.Year == items[x - 1].Date.Year &&
                   current.Date.Month == items[x - 1].Date.Month &&
                   current.Date.Day == items[x - 1].Date.Day &&
                   current.ItemType == items[x - 1].ItemType)
                {
                    items[x - 1].Count += current.Count;
                    items.RemoveAt(x);
                }
            }

            // After merging, each remaining entry is exactly one rendered line.
            recentLineCount = items.Count;
            recentCallLines.Clear();

            string l = "", dates = "";
            var n = 0;
            for (int x = items.Count - 1; x >= 0; x--, n++)
            {
                // The separator goes only between lines, so the text neither starts nor ends with
                // a break.
                if (x != items.Count - 1)
                {
                    l += "<br>";
                    dates += "<br>";
                }

                RecentItem recent = items[x];

                switch (recent.ItemType)
                {
                    case EItemType.iCall:
                        recentCallLines.Add( n);
                        // The image key names an entry in the icons collection that lblRecent uses
                        // as HtmlImages; the count picks the singular or plural resource text.
                        l += "<image=contact_details_recent_call><size=+2> <size=-2>  " + recent.Count.ToString();

                        if (recent.Count == 1)
                            l += " " + Resources.RecentCall();
                        else
                            l += " " + Resources.RecentCalls();

                        break;

                    case EItemType.iSMS:
                        l += "<image=contact_details_recent_sms><size=+2> <size=-2>  " + recent.Count.ToString();

                        if (recent.Count == 1)
                            l += " " + Resources.RecentMessage();
                        else
                            l += " " + Resources.RecentMessages();
                        break;
                }

                // Written in the same order as the text lines so each date lines up with its line;
                // the format is two-digit day, two-digit month and four-digit year.
                dates += "<size=+2> <size=-3>" + recent.Date.ToString("dd.MM.yyyy") + "<size=+1>";
            }

            lblRecent.Text = l;
            lblRecentDates.Text = dates;
        }

        /// <summary>
        /// Leaves exactly one primary profile and points CurrentProfile at it, or sets -1 with no
        /// profiles. Example: Primary flags [false, true, true] give CurrentProfile 1, and the
        /// third profile loses its flag.
        /// </summary>
        public void SelectCurrentProfile()
        {
            // There is not any profiles yet
            if (item.Profiles.Count() == 0)
            {
                item.CurrentProfile = -1;
                return;
            }

            int currentProfile = -1;
            for (int x = 0; x < item.Profiles.Count(); x++)
            {
                if (item.Profiles.itemAt(x).Primary)
                {
                    if (currentProfile < 0)
                    {
                        currentProfile = x;
                        item.CurrentProfile = x;
                    }
                    else
                    {
                        item.Profiles.itemAt(x).Primary = false;
                    }
                }
            }

            // No profile was primary, so the first one becomes both current and primary.
            if (currentProfile < 0 && item.Profiles.Count() > 0)
            {
                // user deleted primary profile -> make first one as primary
                item.CurrentProfile = 0;
                item.Profiles.itemAt(0).Primary = true;
            }
        }

        public void Reset()
        {
            
        }

        public string GetTitle()
        {
            return "";
        }

        /// <summary>
        /// Content for the target mode is rebuilt first; the two bottom areas are swapped only when
        /// the target area is hidden, and the header is told last.
        /// </summary>
        public void SetEditMode(bool editMode)
        {
            isEditMode = editMode;
            if (isEditMode)
            {
                UpdateEditPanels();
            }
            else
            {
                UpdatePhonePanels();
                UpdateProfilePanel();
            }

            if ( isEditMode && !pnlBottomEdit.Visible)
            {
                // The edit area is placed over the space below the header, then Fill keeps it
                // sized to that space.
                pnlBottomEdit.Bounds = new Rectangle(pnlContactHeader.Left, pnlContactHeader.Top + pnlContactHeader.Height, pnlContactHeader.Width, ClientRectangle.Height - pnlContactHeader.Height);
                pnlBottomEdit.BringToFront();
                pnlBottomEdit.Visible = true;
                pnlBottomView.Visible = false;

                pnlBottomEdit.Dock = DockStyle.Fill;
            }

            if ( !isEditMode && !pnlBottomView.Visible)
            {
                pnlBottomView.Bounds = new Rectangle(pnlContactHeader.Left, pnlContactHeader.Top + pnlContactHeader.Height, pnlContactHeader.Width, ClientRectangle.Height - pnlContactHeader.Height);
                pnlBottomView.BringToFront();
                pnlBottomView.Visible = true;
                pnlBottomEdit.Visible = false;

                pnlBottomView.Dock = DockStyle.Fill;
            }

            pnlContactHeader.SetEditMode(editMode);
        }

        /// <summary>
        /// Refuses while one entry or fewer is left. After removal UpdateEditPanels rebuilds the
        /// rows and appends a new blank row.
        /// </summary>
        public void RemoveEditPhone(ContactItemPhone phone)
        {
            if (editPhones.Count <= 1)
                return;

            try
            {
                editPhones.Remove(phone);
            }
            catch
            {
            }

            UpdateEditPanels();
        }

        /// <summary>
        /// Routes deletes, number entry, number clearing and the delete check of the row back to
        /// this view.
        /// </summary>
        public void AttachEditPanelHandlers( ContactEditPhone panel)
        {
            panel.SetDeletePhoneHandler( RemoveEditPhone);
            panel.SetNumberEnteredHandler( OnNumberEntered);
            panel.SetNumberClearedHandler( OnNumberCleared);
            panel.SetCanDeleteHandler( CanDeletePanel);
        }

        // if panel is last panel in bottom panel list add new panel and number
        public void OnNumberEntered(ContactEditPhone panel)
        {
            // Only typing into the last row, or a null from UpdateEditPanels, appends a row. The
            // new phone's rank is the panel count before adding, so it equals its index; example:
            // three rows give rank 3.
            if (panel == null || panel == editPhonePanels[editPhonePanels.Count - 1])
            {
                ContactEditPhone thisEditDetailPhone = new ContactEditPhone();
                thisEditDetailPhone.SetGlobalAccess(globalAccess);
                thisEditDetailPhone.SetWebApi(webApi);

                thisEditDetailPhone.Dock = DockStyle.Top;
                thisEditDetailPhone.Parent = pnlBottomEdit;
                thisEditDetailPhone.BringToFront();

                editPhones.Add(
                    new ContactItemPhone(item.Id, item.DisplayName, editPhonePanels.Count, EnumPhoneType.Home, "", true, false, 0.05)
                    );
                editPhonePanels.Add(thisEditDetailPhone);

                editPhonePanels[editPhonePanels.Count - 1].SetPhone(editPhones[editPhones.Count - 1]);

                AttachEditPanelHandlers(thisEditDetailPhone);
                editPhonePanels[editPhonePanels.Count - 1].UpdateControls();
            }
        }

        // remove next number view on bottom edit panel
        public void OnNumberCleared(ContactEditPhone panel)
        {
            // Clearing the row just above the blank one removes that blank row and its phone.
            // Example: [A, blank] becomes [A], and the emptied A then acts as the trailing row.
            if (editPhonePanels.Count >= 2 && panel == editPhonePanels[editPhonePanels.Count - 2])
            {
                editPhonePanels[editPhonePanels.Count - 1].Dispose();
                editPhonePanels.RemoveAt(editPhonePanels.Count - 1);

                editPhones.RemoveAt(editPhones.Count - 1);
            }
        }

        public bool CanDeletePanel(ContactEditPhone panel)
        {
            // The trailing blank row can never be deleted, and neither can the only row.
            return panel != editPhonePanels[editPhonePanels.Count - 1] && editPhonePanels.Count > 1;
        }

        /// <summary>
        /// LoadEditPhones must come first, because UpdateEditPanels reads editPhones.
        /// </summary>
        void pnlContactHeader_EditClicked(object sender, EventArgs e)
        {
            LoadEditPhones();
            SetEditMode( true);
        }

        void pnlContactHeader_SaveClicked(object sender, EventArgs e)
        {
            // The edits go into a copy of item; item's own phones are not changed here.
            Contact contact = new Contact(item);
            StoreEditPhones( contact);

            // StoreEditPhones leaves the copy with no profiles, so this test comes down to no row
            // holding a number. In that case the contact is deleted and the view stays in edit
            // mode.
            if (contact.Phones.Count() == 0 && contact.Profiles.Count() == 0)
            {
                if (engine is RennoZa.LanmeniaII.Core.LanmeniaIIEngine)
                {
                    ((RennoZa.LanmeniaII.Core.LanmeniaIIEngine)engine).LanmeniaIIGlobalAccess.vgaDeleteContact(contact.Id);
                }

                return;
            }

            // Names from the header go into both item and the copy that is sent.
            item.FirstName = pnlContactHeader.GetFirstName();
            item.LastName = pnlContactHeader.GetLastName();

            contact.FirstName = item.FirstName;
            contact.LastName = item.LastName;

            if ( engine is RennoZa.LanmeniaII.Core.LanmeniaIIEngine)
            {
                // actual api call to update contact
                ((RennoZa.LanmeniaII.Core.LanmeniaIIEngine)engine).LanmeniaIIWebApi.updateContactWebApi( contact);
            }

            // close edit form
            SetEditMode( false);
        }

        /// <summary>
        /// Leaving edit mode is all a cancel does; the next Edit reloads editPhones from item.
        /// </summary>
        void pnlContactHeader_CancelClicked(object sender, EventArgs e)
        {
            SetEditMode( false);
        }

        /// <summary>
        /// Redraws the profile row, then sends the whole current item through the web API.
        /// </summary>
        void pnlContactHeader_ProfileChanged(object sender, EventArgs e)
        {
            UpdateProfilePanel();

            if ( engine is RennoZa.LanmeniaII.Core.LanmeniaIIEngine)
            {
                ((RennoZa.LanmeniaII.Core.LanmeniaIIEngine)engine).LanmeniaIIWebApi.updateContactWebApi( item);
            }
        }

        void pnlCurrentProfile_FreeSelected(object sender, EventArgs e)
        {
            showPaidProfile = false;
            UpdateProfilePanel();
        }

        void pnlCurrentProfile_PaidSelected(object sender, EventArgs e)
        {
            showPaidProfile = true;
            UpdateProfilePanel();
        }

        // the type of the clicked line is picked in lblRecent_MouseDown
        void lblRecent_Click(object sender, EventArgs e)
        {
            // Calls open the recent list and messages open a new message for this contact; without
            // global access nothing happens.
            if (item == null)
                return;

            EItemType type = selectedRecentType;

            // calls -> recent calls, messages -> new message
            if (type == EItemType.iCall)
            {
                if (globalAccess != null)
                    globalAccess.vgaShowRecent( item);
            }
            else if (globalAccess != null)
            {
                globalAccess.vgaShowSendMessage(item, "");
            }
        }

        void lblRecent_MouseDown(object sender, MouseEventArgs e)
        {
            if (recentLineCount <= 0)
                return;

            int mod = lblRecent.Height / recentLineCount;
            int lineShort = e.Y / mod;

            if (recentCallLines.Contains( lineShort))
            {
                selectedRecentType = EItemType.iCall;
            }
            else
            {
                selectedRecentType = EItemType.iSMS;
            }
        }

    
        /// <summary>
        /// The components container holds the icons collection, which is created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on a worker thread and shares updatersList with its owner and with every other
        /// pending updater.
        /// </summary>
        private class InternalUpdater
        {
            private ContactEditDetails owner;
            private List<ContactEditDetails.InternalUpdater> updatersList;

            public InternalUpdater(ContactEditDetails owner, List<ContactEditDetails.InternalUpdater> updatersList)
            {
                this.owner = owner;
                this.updatersList = updatersList;
            }

            /// <summary>
            /// Thread body: waits until this updater is the first one in the list, then runs doUpdate().
            /// </summary>
            public void doUpdateOuter()
            {
                if (updatersList == null || updatersList.Count == 0)
                {
                    RennoZa.Common.Logger.CommonLogger.Warn("InternalUpdater: before loop doUpdateOuter list empty, exiting", null);
                    return;
                }

                // Polls every 10 ms until it heads the list, and gives up when the list empties or
                // no longer holds it.
                while (this != updatersList[0])
                {
                    Thread.Sleep(10);

                    if (updatersList == null || updatersList.Count == 0)
                    {
                        RennoZa.Common.Logger.CommonLogger.Warn("InternalUpdater: inside loop doUpdateOuter list empty, exiting", null);
                        return;
                    }

                    if (!updatersList.Contains(this))
                    {
                        RennoZa.Common.Logger.CommonLogger.Warn("InternalUpdater: inside loop: instance no longer exists in list, exiting", null);
                        return;
                    }
                }

                this.doUpdate();
            }

            /// <summary>
            /// Refreshes the owner view on its UI thread and removes this updater from the list.
            /// </summary>
            public void doUpdate()
            {
                if (owner == null)
                    return;

                Control ui = owner.TopLevelControl ?? owner;   // the form's thread: under Mono the view's InvokeRequired answers false here
                if (ui.InvokeRequired)
                {
                    // Invoke blocks the worker until doUpdate has run again on the UI thread,
                    // where the else branch does the work.
                    ui.Invoke( new Action(doUpdate));
                }
                else
                {
                    try
                    {
                        owner.UpdateView();
                        // The head is this updater, because doUpdateOuter waited for it; removing
                        // it lets the next one stop waiting.
                        updatersList.RemoveAt(0);
                    }
                    catch (Exception e)
                    {
                        // Removing itself after a failure keeps waiting updaters from polling
                        // forever behind it.
                        if (updatersList != null && updatersList.Count > 0 && updatersList.Contains(this))
                            updatersList.Remove(this);

                        RennoZa.Common.Logger.CommonLogger.Warn("InternalUpdater: doUpdate: error: ", e);
                    }
                }
            }
        }
    }
}
