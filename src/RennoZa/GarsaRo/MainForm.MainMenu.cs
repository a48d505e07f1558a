/*
 * Routes main menu selections to the form's tab pages and side panels, and tracks window focus for
 * the pop-up manager. selectMenuPage is the entry point. It treats help as a toggle that remembers
 * the page to return to. For any other item it records the new selection, picks a tab page, and
 * runs the matching contact or More handler for the sub-selection. The contact handlers share the
 * static Contact.CurrentSortStyle and myContactsEngine. The Activated and Deactivate handlers keep
 * mainFocused in step with the window and then refresh the pop-up manager, unless SuspendActive is
 * set.
 */
namespace RennoZa.GarsaRo
{
    using System;
    using System.Collections.Generic;

    internal partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, RennoZa.App.Interfaces.IViewConnectVideo, RennoZa.App.Interfaces.IViewChatMessage, RennoZa.Common.Interfaces.IPlaceholder, RennoZa.App.Interfaces.IViewCallState, RennoZa.App.Interfaces.IViewCloseAppNotify, RennoZa.App.Interfaces.IViewAppStatus, RennoZa.GarsaRo.Common.IWindowCenterer, RennoZa.Common.Interfaces.IGlobalAccess, RennoZa.App.Interfaces.IViewContact, RennoZa.App.Interfaces.IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, RennoZa.App.Interfaces.IViewOtherNotifications, RennoZa.App.Interfaces.IViewHistory, RennoZa.App.Interfaces.IViewAccountBalance 
    {
        /// <summary>
        /// Handles a main menu choice. Help takes its own branch. Every other selection updates the
        /// right panel, the current selection fields, the tab page and the top user panel's edit
        /// state, and then passes the same selection back to pnlMainMenu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void selectMenuPage(object sender, RennoZa.GarsaRo.Menus.MainMenuEventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): started with: " + e.Selection.ToString() + ", " + e.SubSelection.ToString());
            // Menu input is ignored while currentWS reports that the form is closing. A null
            // currentWS does not block the call.
            if (this.currentWS != null && this.currentWS.isFormClosing)
                return;
            // Help works as a toggle. The help branch never writes currentMenuSelection, so the
            // page that was active before help stays recorded.
            if (e.Selection == RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsHelp)
            {
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering help section");
                // If help is already showing, choosing help again calls showHelp(0) and nothing
                // else. The saved return selection is left untouched.
                if (this.helpVisible)
                {
                    this.showHelp(0);
                }
                else
                {
                    this.hideAllOnPanelRight(false);
                    // Saves the page being left so it can be returned to later. This must run
                    // before showHelp, while the current fields still describe the page underneath
                    // help.
                    this.helpReturnSelection = this.currentMenuSelection;
                    this.helpReturnSubSelection = this.currentMenuSubSelection;
                    // Contacts sub-selection 3 is the favorites list (it routes to
                    // MainMenuContactsFav_Clicked below) and gets showHelp(3). Every other page
                    // gets showHelp(1).
                    if (this.currentMenuSelection == RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsContacts && this.currentMenuSubSelection == 3)
                    {
                        this.showHelp(3);
                    }
                    else
                    {
                        this.showHelp(1);
                    }
                }
            }
            else
            {
                // Choosing a normal page while help is visible first calls showHelp(0), then
                // carries on with the normal navigation.
                if (this.helpVisible)
                {
                    this.showHelp(0);
                }
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): showHideReturnToCall() calling");
                this.showHideReturnToCall();
                // topEditable becomes true only on the More profile sub-pages. It decides the top
                // user panel's edit state after the switch.
                bool topEditable = false;
                bool keepRightPanel = false;
                // While a chat (edit or view) or a call is the current view page, the right panel
                // is kept as it is. Leaving it would otherwise clear the conversation or call view
                // when the user only switches menu pages.
                if ((this.currentViewPage == RennoZa.GarsaRo.Common.EnumAppViewPage.eavpChatEdit) || (this.currentViewPage == RennoZa.GarsaRo.Common.EnumAppViewPage.eavpChatView) || (this.currentViewPage == RennoZa.GarsaRo.Common.EnumAppViewPage.eavpCall))
                {
                    keepRightPanel = true;
                }
                if (!keepRightPanel)
                {
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): hideAllOnPanelRight(false) calling");
                    // Clears the right panel. showHideReturnToCall is then called a second time so
                    // it sees the cleared panel.
                    this.hideAllOnPanelRight(false);
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): showHideReturnToCall() calling");
                    this.showHideReturnToCall();
                }
                // The selection is stored before the switch, even for sub-selections the switch
                // ignores. The help branch reads these fields to know which page to return to.
                this.currentMenuSelection = e.Selection;
                this.currentMenuSubSelection = e.SubSelection;
                switch (e.Selection)
                {
                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsContacts:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering contacts section");
                        // Contacts always uses tab 0. A sub-selection outside 0 to 3 changes the
                        // tab but applies no filter or sort.
                        this.tabMainPages.SelectedTabPageIndex = 0;
                        switch (e.SubSelection)
                        {
                            // Sub-selections 0 and 1 both show the full contact list.
                            case 0:
                            case 1:
                                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): MainMenuContactsAll_Clicked() calling");
                                this.MainMenuContactsAll_Clicked();
                                break;

                            case 2:
                                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): MainMenuContactsVippie_Clicked() calling");
                                this.MainMenuContactsVippie_Clicked();
                                break;

                            case 3:
                                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): MainMenuContactsFav_Clicked() calling");
                                this.MainMenuContactsFav_Clicked();
                                break;
                        }
                        break;

                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsChat:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering chat section");
                        this.tabMainPages.SelectedTabPageIndex = 1;
                        // The chat menu item has no sub-pages, so sub-selection 0 is always
                        // marked, whatever SubSelection was passed in.
                        this.pnlMainMenu.setSubMenuSelected(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsChat, 0);
                        break;

                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsDialpad:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering dialpad section");
                        // The dialpad view is prepared before tab 2 is selected.
                        this.pnlDialpad.prepareView();
                        this.tabMainPages.SelectedTabPageIndex = 2;
                        break;

                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering recents section");
                        // Recents sets no tab of its own. Sub-selections 0 and 1 select tab 3, and
                        // sub-selection 2 selects tab 4. Any other value leaves the previous tab
                        // selected.
                        switch (e.SubSelection)
                        {
                            case 0:
                            case 1:
                                this.tabMainPages.SelectedTabPageIndex = 3;
                                // Sub-item 0 is marked first and then the target sub-item (1 or
                                // 2). The same two-call order is used for both cases.
                                this.pnlMainMenu.setSubMenuSelected(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 0);
                                this.pnlMainMenu.setSubMenuSelected(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 1);
                                break;

                            case 2:
                                this.tabMainPages.SelectedTabPageIndex = 4;
                                this.pnlMainMenu.setSubMenuSelected(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 0);
                                this.pnlMainMenu.setSubMenuSelected(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 2);
                                break;
                        }
                        break;

                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsMore:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering more section");
                        // More always uses tab 5. The sub-selection only decides which panel fills
                        // it: profile for 0 or 1, settings for 2, help for 3.
                        this.tabMainPages.SelectedTabPageIndex = 5;
                        switch (e.SubSelection)
                        {
                            case 0:
                            case 1:
                                this.MainMenuMoreProfile_Clicked();
                                // Only the profile page makes the top user panel editable.
                                topEditable = true;
                                break;

                            case 2:
                                this.MainMenuMoreSettings_Clicked();
                                break;

                            case 3:
                                this.MainMenuMoreHelp_Clicked();
                                break;
                        }
                        break;

                    case RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsInvite:
                        RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering invite section");
                        this.tabMainPages.SelectedTabPageIndex = 6;
                        break;
                }
                // The editable state is changed only when it differs from what this selection
                // needs. The temporary avatar is cleared only on that change, so reselecting the
                // profile page keeps an avatar that is still being edited.
                if (this.pnlTopMenuUser.isEditableState() != topEditable)
                {
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering (pnlTopMenuUser.IsEditableState != topEditable) section");
                    this.pnlTopMenuUser.setEditableState(topEditable);
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): pnlTopMenuUser.setTempAvatar(null) calling");
                    this.pnlTopMenuUser.setTempAvatar(null);
                }
                // Leaving the profile page while personal data is in edit mode ends edit mode on
                // both the top panel and pnlPersonalData. For example, switching from More sub 1
                // to Chat with edits open gives topEditable false and IsEditState true, so both
                // are reset.
                if (!topEditable && this.pnlPersonalData.IsEditState)
                {
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): entering ((!topEditable) && (pnlPersonalData.IsEditState)) section");
                    this.pnlTopMenuUser.setEditMode(false);
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): pnlPersonalData.ChangeState(false) calling");
                    this.pnlPersonalData.ChangeState(false);
                }
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): pnlMainMenu.selectMenuPage(MainMenuEventArhs) calling");
                // Passes a new event args object with the same selection and sub-selection, so the
                // menu control shows the page that was just applied.
                this.pnlMainMenu.selectMenuPage(new RennoZa.GarsaRo.Menus.MainMenuEventArgs(e.Selection, e.SubSelection));
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, selectMenuPage(Object, MainMenuEventArgs): finished");
            }
        }

        /// <summary>
        /// Shows every contact. A blank Contact carrying only the filter box text as DisplayName is
        /// passed to ApplyFilter as the filter template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenuContactsAll_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsAll_Clicked(): called");
            RennoZa.Common.Contacts.Contact contact = new RennoZa.Common.Contacts.Contact();
            contact.DisplayName = this.txtContactsFilter.Text;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsAll_Clicked(): myContactsEngine.ApplyFilter(tempCon) calling");
            this.myContactsEngine.ApplyFilter(contact);
            // CurrentSortStyle is static and shared by all contacts. The list is re-sorted only
            // when the style actually changes, so switching between the All and the second contact
            // view, which both use display-name sorting, does not sort again.
            if (RennoZa.Common.Contacts.Contact.CurrentSortStyle != RennoZa.Common.Enumerations.EnumContactSortStyle.ecssDisplayName)
            {
                RennoZa.Common.Contacts.Contact.CurrentSortStyle = RennoZa.Common.Enumerations.EnumContactSortStyle.ecssDisplayName;
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsAll_Clicked(): myContactsEngine.SortItems() calling");
                this.myContactsEngine.SortItems();
            }
            this.btnEditFavorites.Visible = false;
            // The edit-favorites button is hidden, and the filter panel stretches up to
            // lblMenuContactsBin instead of stopping at the button.
            this.pnlContactsFilter.Width = this.lblMenuContactsBin.Left;
            this.myContactsEngine.ListViewType = RennoZa.Common.Enumerations.EnumEngineListViewType.elvtBase;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsAll_Clicked(): finished");
        }

        /// <summary>
        /// Same steps as MainMenuContactsAll_Clicked, except that the filter template also gets one
        /// empty ContactItemProfile in Profiles before ApplyFilter. That profile is the only
        /// difference in the filter passed to the engine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenuContactsVippie_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsVippie_Clicked(): called");
            RennoZa.Common.Contacts.Contact contact = new RennoZa.Common.Contacts.Contact();
            contact.DisplayName = this.txtContactsFilter.Text;
            contact.Profiles.itemAdd(new RennoZa.Common.Contacts.ContactItemProfile());
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsVippie_Clicked(): myContactsEngine.ApplyFilter(tempCon) calling");
            this.myContactsEngine.ApplyFilter(contact);
            if (RennoZa.Common.Contacts.Contact.CurrentSortStyle != RennoZa.Common.Enumerations.EnumContactSortStyle.ecssDisplayName)
            {
                RennoZa.Common.Contacts.Contact.CurrentSortStyle = RennoZa.Common.Enumerations.EnumContactSortStyle.ecssDisplayName;
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsVippie_Clicked(): myContactsEngine.SortItems() calling");
                this.myContactsEngine.SortItems();
            }
            this.btnEditFavorites.Visible = false;
            this.pnlContactsFilter.Width = this.lblMenuContactsBin.Left;
            this.myContactsEngine.ListViewType = RennoZa.Common.Enumerations.EnumEngineListViewType.elvtBase;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsVippie_Clicked(): finished");
        }

        /// <summary>
        /// Shows the favorites list. It filters by the same text, sorts by rank and then display
        /// name, and shows the edit-favorites button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainMenuContactsFav_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsFav_Clicked(): called");
            RennoZa.Common.Contacts.Contact contact = new RennoZa.Common.Contacts.Contact();
            contact.DisplayName = this.txtContactsFilter.Text;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsFav_Clicked(): myContactsEngine.ApplyFilter(tempCon) starting");
            this.myContactsEngine.ApplyFilter(contact);
            // Coming from the All view always triggers a re-sort here, because the sort style
            // switches from display name to rank plus display name.
            if (RennoZa.Common.Contacts.Contact.CurrentSortStyle != RennoZa.Common.Enumerations.EnumContactSortStyle.ecssRankDisplayName)
            {
                RennoZa.Common.Contacts.Contact.CurrentSortStyle = RennoZa.Common.Enumerations.EnumContactSortStyle.ecssRankDisplayName;
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsFav_Clicked(): myContactsEngine.SortItems() starting");
                this.myContactsEngine.SortItems();
            }
            // The filter panel is narrowed to end where btnEditFavorites starts, so the button
            // that becomes visible next does not overlap it.
            this.pnlContactsFilter.Width = this.btnEditFavorites.Left;
            this.btnEditFavorites.Visible = true;
            // elvtFav switches the engine's list to the favorites layout. The other two contact
            // handlers set it back to elvtBase.
            this.myContactsEngine.ListViewType = RennoZa.Common.Enumerations.EnumEngineListViewType.elvtFav;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuContactsFav_Clicked(): finished");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void updateUnreadMessagesCount()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, updateUnreadMessagesCount(): called");
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, updateUnreadMessagesCount(): finished");
        }


        /// <summary>
        /// Fills the More tab with the personal data panel. The current profile is loaded into that
        /// panel before the panel is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MainMenuMoreProfile_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreProfile_Clicked(): called");
            this.pnlPersonalData.setProfile(this.currentProfile);
            // resetMenus is called only when settings were actually visible, so settings menus are
            // reset only when the settings page is left.
            if (this.pnlSettings.Visible)
            {
                this.pnlSettings.Visible = false;
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreProfile_Clicked(): pnlSettings.resetMenus() calling");
                this.pnlSettings.resetMenus();
            }
            this.pnlHelp.Visible = false;
            this.pnlPersonalData.Visible = true;
            // Personal data fills the tab. Settings and help are hidden first, so only one of the
            // three panels is visible.
            this.pnlPersonalData.Dock = System.Windows.Forms.DockStyle.Fill;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreProfile_Clicked(): finished");
        }

        /// <summary>
        /// Reloads the settings each time the page is opened, then docks and shows the settings
        /// panel. Personal data and help are hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MainMenuMoreSettings_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreSettings_Clicked(): called");
            this.pnlSettings.loadSettings();
            this.pnlPersonalData.Visible = false;
            this.pnlHelp.Visible = false;
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.Visible = true;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreSettings_Clicked(): finished");
        }

        /// <summary>
        /// Shows the help panel in the More tab. Settings menus are reset only when settings were
        /// visible, as in the profile handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MainMenuMoreHelp_Clicked()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreHelp_Clicked(): called");
            this.pnlPersonalData.Visible = false;
            if (this.pnlSettings.Visible)
            {
                this.pnlSettings.Visible = false;
                this.pnlSettings.resetMenus();
            }
            this.pnlHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHelp.Visible = true;
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, MainMenuMoreHelp_Clicked(): finished");
        }

        /// <summary>
        /// Runs when the window is activated. Nothing happens while SuspendActive is set. Otherwise
        /// the focus work runs only on a real change from unfocused to focused, so repeated
        /// Activated events do no extra work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void VippieMainForm_Activated(object sender, System.EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): called");
            if (this.SuspendActive)
            {
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): SuspendActive=true, exiting");
            }
            else
            {
                if (!this.mainFocused)
                {
                    // mainFocused is set before showActiveStatus, which reports this field to the
                    // log.
                    this.mainFocused = true;
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): showActiveStatus() calling");
                    this.showActiveStatus();
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): setAttachedCallsList() calling");
                    // Sends the current attached call keys to the pop-up manager before
                    // repositionRestart, so repositioning uses the updated list.
                    this.setAttachedCallsList();
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): popUpFormsManager.repositionRestart() calling");
                    this.popUpFormsManager.repositionRestart();
                    // The form-active state is updated only once currentWS reports an initialized
                    // form.
                    if (this.currentWS.isInitializedForm)
                    {
                        this.updateFormActiveState(true);
                    }
                }
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Activated(object, EventArgs): finished");
            }
        }

        /// <summary>
        /// Writes to the debug log whether the main window currently holds focus, based only on
        /// mainFocused. Callers set that field first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showActiveStatus()
        {
            if (this.mainFocused)
            {
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, showActiveStatus(): main focus got");
            }
            else
            {
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, showActiveStatus(): main focus lost");
            }
        }

        /// <summary>
        /// Copies the keys of myAppEngine.AttachedCalls into a new list and hands it to
        /// popUpFormsManager.setCallsMain. With no attached calls, an empty list is passed. Keys
        /// follow the dictionary's enumeration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setAttachedCallsList()
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, setAttachedCallsList(): called");
            List<string> callsAttached = new List<string>();
            foreach (System.Collections.Generic.KeyValuePair<string, RennoZa.App.DataTypes.AppCallInfo> pair in this.myAppEngine.AttachedCalls)
            {
                callsAttached.Add(pair.Key);
            }
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, setAttachedCallsList(): popUpFormsManager.setCallsMain(callsAttached) calling");
            this.popUpFormsManager.setCallsMain(callsAttached);
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, setAttachedCallsList(): finished");
        }

        /// <summary>
        /// Runs when the window loses activation. It does nothing until currentWS reports an
        /// initialized form, and nothing while SuspendActive is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void VippieMainForm_Deactivate(object sender, System.EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): called");
            if (!this.currentWS.isInitializedForm)
            {
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): section !currentWS.isInitializedForm entered, quitting");
            }
            else if (this.SuspendActive)
            {
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): section SuspendActive entered, quitting");
            }
            else
            {
                // The deactivation time is recorded on every deactivation that passes both checks,
                // even when the window was already marked unfocused.
                this.lastDeactivateTime = System.DateTime.Now;
                if (this.mainFocused)
                {
                    // Mirrors the Activated handler: mainFocused is cleared first, then the status
                    // is logged and the pop-up manager gets the call list and a repositioning.
                    // Unlike activation, no form-active state is updated here.
                    this.mainFocused = false;
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): showActiveStatus() calling");
                    this.showActiveStatus();
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): setAttachedCallsList() calling");
                    this.setAttachedCallsList();
                    RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): popUpFormsManager.repositionRestart() calling");
                    this.popUpFormsManager.repositionRestart();
                }
                RennoZa.Common.Logger.CommonLogger.Debug(@"MainForm, VippieMainForm_Deactivate(object, EventArgs): finished");
            }
        }
    }
}
