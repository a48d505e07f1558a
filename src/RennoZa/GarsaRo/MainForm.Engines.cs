/*
 * Builds the form's list engines for contacts, a multi-select contact picker, history, voicemail
 * and chat, and gives each one the form as its global-access object so they can call back into it.
 * Each Initialize method first detaches any earlier engine from its panels and callbacks, then
 * creates a new one on the same panels. History, voicemail and chat take contactsEngine as their
 * contact finder, so InitializeContacts has to run before them or they get an older or null
 * finder. The shared engines are also stored in GlobalEngines. ShowAddContact and
 * HideAllOnPanelRight manage the right-hand panel, using currentViewPage to track which single
 * view occupies it.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppChat;
using AppContacts;
using AppHistory;
using AppInterfaces;
using DevExpress.XtraBars.Ribbon;
using RennoZa.App.Interfaces;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.Common.UI;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Contacts;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IMainFormAccess, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeContacts()
        {
            CommonLogger.Debug("MainForm, InitializeContacts(): started");
            // When an engine from an earlier call exists, clearing its EditsParent and ListParent
            // detaches its controls before the replacement is built on the same panels.
            if (contactsEngine != null)
            {
                contactsEngine.EditsParent = null;
                contactsEngine.ListParent = null;
            }
            // The list goes into contactsListPanel and the edit and view pages into the shared
            // panelRight.
            contactsEngine = new ContactsEngine(contactsListPanel, panelRight, this);
            // Published globally so other code reaches the current engine; each call replaces it.
            GlobalEngines.contactsEngine = contactsEngine;
            contactsEngine.SetGlobalAccess(this);
            contactsEngine.SetVippieIIGlobalAccess(this);
            // Groups are switched off in two places, on the engine and in GlobalEngines.
            contactsEngine.MyGroupsEngine = null;
            GlobalEngines.groupsEngine = null;
            contactsEngine.Li.BackColor = Color.Transparent;
            contactsToolbar.BringToFront();
            // Count changes from the new engine are reported to OnContactsCountChanged.
            contactsEngine.ItemsCountChanged += new EventHandler<EventArgsCountChanged>(OnContactsCountChanged);
            CommonLogger.Debug("MainForm, InitializeContacts(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void InitializeSelectContacts()
        {
            CommonLogger.Debug("MainForm, InitializeSelectContacts(): started");
            // A new picker control is created on every call, so the confirm and cancel handlers
            // are attached to that new instance.
            selectContactsControl = new SelectContactsControl();
            selectContactsControl.Size = new Size(250, 300);
            selectContactsControl.SelectionConfirmed += OnSelectContactsConfirmed;
            selectContactsControl.SelectionCancelled += OnSelectContactsCancelled;
            if (selectContactsEngine != null)
            {
                selectContactsEngine.EditsParent = null;
                selectContactsEngine.ListParent = null;
            }
            // The same panel is given as both list and edits parent, so the picker's engine draws
            // everything inside the picker control; this engine is not published in GlobalEngines.
            selectContactsEngine = new ContactsEngine(selectContactsControl.GetListPanel(), selectContactsControl.GetListPanel(), this);
            // Multi-select lets the picker confirm several contacts at once.
            selectContactsEngine.SetMultiSelect(true);
            selectContactsEngine.SetGlobalAccess(this);
            selectContactsEngine.SetVippieIIGlobalAccess(this);
            selectContactsEngine.MyGroupsEngine = null;
            CommonLogger.Debug("MainForm, InitializeSelectContacts(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeHistory()
        {
            CommonLogger.Debug("MainForm, InitializeHistory(): started");
            if (historyEngine != null)
            {
                historyEngine.EditsParent = null;
                historyEngine.ListParent = null;
                // Removing a freshly created delegate works because removal matches on target and
                // method, so the old engine stops calling OnHistoryItemSelected.
                historyEngine.itemSelectedCallback -= new ItemSelectedCallback<HistoryDataItem>(OnHistoryItemSelected);
            }
            historyEngine = new RecentsEngine(historyListPanel, panelRight, this);
            GlobalEngines.historyEngine = historyEngine;
            // The new history list starts unfiltered, with every call type shown.
            historyEngine.ApplyFilterByCallType(CallTypeE.CtAll);
            // The finder is whatever contactsEngine holds at this moment, which is why contacts
            // must be initialized first.
            historyEngine.ContactFinder = contactsEngine;
            historyEngine.SetGlobalAccess(this);
            historyEngine.SetVippieIIGlobalAccess(this);
            historyEngine.itemSelectedCallback += new ItemSelectedCallback<HistoryDataItem>(OnHistoryItemSelected);
            if (voicemailEngine != null)
            {
                voicemailEngine.EditsParent = null;
                voicemailEngine.ListParent = null;
                // Same detach pattern as for history, so the old voicemail engine no longer
                // reaches OnVoicemailItemSelected.
                voicemailEngine.itemSelectedCallback -= new ItemSelectedCallback<HistoryDataItem>(OnVoicemailItemSelected);
            }
            voicemailEngine = new VoicemailsEngine(voicemailListPanel, panelRight, this);
            GlobalEngines.voicemailEngine = voicemailEngine;
            voicemailEngine.ContactFinder = contactsEngine;
            voicemailEngine.SetGlobalAccess(this);
            voicemailEngine.SetVippieIIGlobalAccess(this);
            voicemailEngine.itemSelectedCallback += new ItemSelectedCallback<HistoryDataItem>(OnVoicemailItemSelected);
            CommonLogger.Debug("MainForm, InitializeHistory(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeChat()
        {
            CommonLogger.Debug("MainForm, InitializeChat(): started");
            if (chatEngine != null)
            {
                chatEngine.EditsParent = null;
                chatEngine.ListParent = null;
                // The old engine's count listener is cleared so it no longer reports to
                // OnChatCountChanged.
                chatEngine.setCountChangedListener(null);
                chatEngine.itemSelectedCallback -= new ItemSelectedCallback<ChatMessage>(OnChatItemSelected);
            }
            chatEngine = new MessagesEngine(chatListPanel, panelRight, this);
            GlobalEngines.chatEngine = chatEngine;
            chatEngine.ContactFinder = contactsEngine;
            chatEngine.SetGlobalAccess(this);
            chatEngine.SetVippieIIGlobalAccess(this);
            chatEngine.setCountChangedListener(new countChangedUpdate(OnChatCountChanged));
            chatEngine.itemSelectedCallback += new ItemSelectedCallback<ChatMessage>(OnChatItemSelected);
            CommonLogger.Debug("MainForm, InitializeChat(): finished");
        }

        /// <summary>
        /// Created lazily: the first read builds the form through InitializeSearch, later reads
        /// return the same instance.
        /// </summary>
        public RennoZa.GarsaRo.Contacts.FormCountries FrmCountries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (frmCountries == null)
                {
                    InitializeSearch();
                }
                return frmCountries;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSearch()
        {
            CommonLogger.Debug("MainForm, initializeSearch(): started");
            // Each call makes a new form; through the getter this happens only while frmCountries
            // is null.
            frmCountries = new FormCountries();
            frmCountries.initialize(this);
            CommonLogger.Debug("MainForm, initializeSearch(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSettings()
        {
            CommonLogger.Debug("MainForm, initializeSettings(): started");
            // These controls already exist; the Initialize methods below only hand them the form
            // as their access object.
            settingsControl.SetVippieIIGlobalAccess(this);
            CommonLogger.Debug("MainForm, initializeSettings(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializePersonalData()
        {
            CommonLogger.Debug("MainForm, initializePersonalData(): started");
            personalDataControl.SetGlobalAccess(this);
            personalDataControl.SetVippieIIGlobalAccess(this);
            CommonLogger.Debug("MainForm, initializePersonalData(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeHelp()
        {
            CommonLogger.Debug("MainForm, initializeHelp(): started");
            helpControl.SetGlobalAccess(this);
            helpControl.SetVippieIIGlobalAccess(this);
            CommonLogger.Debug("MainForm, initializeHelp(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddContactClick(object sender, EventArgs e)
        {
            ShowAddContact(null);
        }

        /// <summary>
        /// Shows the add-contact page in panelRight, reusing a single AddContactControl; the
        /// contact argument is passed straight to SetContact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAddContact(Contact contact = null)
        {
            CommonLogger.Debug("MainForm, showAddContact(Contact): started");
            // Hiding is skipped when the add-contact page is already shown, so the control is not
            // reset and detached only to be re-attached; SetContact still runs and replaces what
            // it shows.
            if (currentViewPage != EnumAppViewPage.eavpAddContact)
            {
                CommonLogger.Debug("MainForm, showAddContact(Contact): hideAllOnPanelRight(true) calling");
                HideAllOnPanelRight(true);
                CommonLogger.Debug("MainForm, showAddContact(Contact): showHideReturnToCall() calling");
                ShowHideReturnToCall();
            }
            // Built once on first use and kept for later calls.
            if (addContactControl == null)
            {
                addContactControl = new AddContactControl();
                addContactControl.SetGlobalAccess(this);
                addContactControl.SetVippieIIGlobalAccess(this);
            }
            addContactControl.Dock = DockStyle.Fill;
            addContactControl.SetContact(contact);
            addContactControl.Parent = panelRight;
            addContactControl.Visible = true;
            // Recording the page lets HideAllOnPanelRight know it must reset and detach this
            // control.
            currentViewPage = EnumAppViewPage.eavpAddContact;
            CommonLogger.Debug("MainForm, showAddContact(Contact): finished");
        }

        /// <summary>
        /// Undoes whichever view currentViewPage names, then calls ShowHideRightPanel(keepVisible,
        /// false) and sets the page to eavpNone. Example: after ShowAddContact the page is
        /// eavpAddContact, so this call resets, detaches and hides the add-contact control, and the
        /// next ShowAddContact call hides nothing before showing it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideAllOnPanelRight(bool keepVisible)
        {
            CommonLogger.Debug("MainForm, hideAllOnPanelRight(bool): starting with " + keepVisible);
            CommonLogger.Debug("MainForm, hideAllOnPanelRight(bool): currentVirewPage: " + currentViewPage);
            // A page value not listed here detaches nothing, yet is still reset to eavpNone below.
            switch (currentViewPage)
            {
                case EnumAppViewPage.eavpAddContact:
                    // Reset runs before the control leaves panelRight, so the next ShowAddContact
                    // starts from the reset state.
                    addContactControl.Reset();
                    addContactControl.Parent = null;
                    addContactControl.Visible = false;
                    break;
                case EnumAppViewPage.eavpCall:
                    // The call control is only detached and hidden, not reset.
                    callControl.Parent = null;
                    callControl.Visible = false;
                    break;
                case EnumAppViewPage.eavpChatEdit:
                    // Engine pages are hidden through the engine itself rather than by detaching a
                    // control.
                    chatEngine.showEdit(false, null);
                    break;
                case EnumAppViewPage.eavpChatView:
                    chatEngine.showView(false);
                    break;
                case EnumAppViewPage.eavpContactsEdit:
                    contactsEngine.showEdit(false, null);
                    break;
                case EnumAppViewPage.eavpContactsView:
                    contactsEngine.showView(false);
                    break;
                case EnumAppViewPage.eavpHistoryEdit:
                    historyEngine.showEdit(false, null);
                    break;
                case EnumAppViewPage.eavpHistoryView:
                    historyEngine.showView(false);
                    break;
                case EnumAppViewPage.eavpVoicemailEdit:
                    voicemailEngine.showEdit(false, null);
                    break;
                case EnumAppViewPage.eavpVoicemailView:
                    voicemailEngine.showView(false);
                    break;
                case EnumAppViewPage.eavpNone:
                    break;
            }
            CommonLogger.Debug("MainForm, hideAllOnPanelRight(bool): ShowHideRightPanel(keepVisible) calling");
            ShowHideRightPanel(keepVisible, false);
            // Cleared after hiding so a later call does not try to hide the same view twice.
            currentViewPage = EnumAppViewPage.eavpNone;
            CommonLogger.Debug("MainForm, hideAllOnPanelRight(bool): finished");
        }
    }
}
