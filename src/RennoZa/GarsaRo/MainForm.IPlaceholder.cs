/*
 * Handles the main window's dialpad actions, placeholder changes, form closing and tutorial pages.
 * An audio or chat press on the dialpad normalizes the typed number and looks it up in the
 * contacts, history, voicemail and chat engines, in that order. It then either places a call or
 * opens a message window for the number with INT_PREFIX prepended; digit, star and hash keys play
 * a resource. Closing marks appState.definitivelyClose, goes offline, removes the notify icon and
 * stops the web thread, then lets LogoutAndDestroyPhone decide whether the form really closes.
 * showTutor and the tutorial button handlers step through numbered pages, and showHideReturnToCall
 * sizes the return-to-call strip from localCiTable.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using RennoZa.GarsaRo.Menus;
using RennoZa.GarsaRo.Properties;
using RennoZa.Common.Logger;
using RennoZa.Common.UI;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Delegates;
using RennoZa.Common.Search;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using RennoZa.Common.Chat;
using RennoZa.GarsaRo.Common;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.App;
using RennoZa.App.Interfaces;
using RennoZa.App.DataTypes;
using RennoZa.DraneVex.Settings;

/// @addtogroup VippieII
/// @{
namespace RennoZa.GarsaRo
{
    /// <summary>
    /// Main window.
    /// </summary>
    partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, RennoZa.App.Interfaces.IViewConnectVideo, RennoZa.App.Interfaces.IViewChatMessage, RennoZa.Common.Interfaces.IPlaceholder, RennoZa.App.Interfaces.IViewCallState, IMainInterface, RennoZa.App.Interfaces.IViewCloseAppNotify, RennoZa.App.Interfaces.IViewAppStatus, RennoZa.GarsaRo.Common.IWindowCenterer, RennoZa.Common.Interfaces.IGlobalAccess, RennoZa.App.Interfaces.IViewContact, RennoZa.App.Interfaces.IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, RennoZa.App.Interfaces.IViewOtherNotifications, RennoZa.App.Interfaces.IViewHistory, RennoZa.App.Interfaces.IViewAccountBalance
    {
        #region API handlers
        #region PLACEHOLDER IMPLEMENTATION
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dialpadMain_Clicked(object sender, DialpadEventArgs e)
        {
            CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): starting with e.button: " + e.DpButton);
            // Buttons not listed below fall through the switch and only produce the start and
            // finish log lines.
            switch (e.DpButton)
            {
                case enumDialpadButton.eDBaudio:
                    CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): audio section with e.StrNumber: " + e.StrNumber);
                    string addr = e.StrNumber;
                    // A null or empty number skips the call entirely; the later length check also
                    // catches numbers that normalization reduces to an empty string.
                    if (!String.IsNullOrEmpty(addr))
                    {
                        addr = PhoneNumberHelper.normalizePhoneNumber(addr);
                        if (addr.Length > 0)
                        {
                            // The first engine that returns a non-null contact wins and later
                            // engines are not asked; if all four return null, the call is still
                            // placed, with a null contact.
                            Contact ce = contactsEngine.getContactByInt(addr, false, "");
                            if (ce == null)
                                ce = historyEngine.getContactByInt(addr, false, "");
                            if (ce == null)
                                ce = voicemailEngine.getContactByInt(addr, false, "");
                            if (ce == null)
                                ce = chatEngine.getContactByInt(addr, false, "");
                            CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): appCe.addNewCallInitEntry(\"int\" + addr, null): starting");
                            // The init entry is registered under exactly the prefixed address that
                            // MakeCall receives next, so both calls must build the address the
                            // same way; for a normalized number "123" both use INT_PREFIX + "123".
                            AppCenterInstance.addNewCallInitEntry(ConfigurationSettings.Default.INT_PREFIX + addr, ce);
                            CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): appCe.MakeCall(\"int\" + addr, false, 1): starting");
                            AppCenterInstance.MakeCall(ConfigurationSettings.Default.INT_PREFIX + addr, false, 1, false, -1);
                        }
                    }
                    break;
                case enumDialpadButton.eDBchat:
                    {
                        CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): chat section with e.StrNumber: " + e.StrNumber);
                        string addrChat = e.StrNumber;
                        if (!String.IsNullOrEmpty(addrChat))
                        {
                            addrChat = PhoneNumberHelper.normalizePhoneNumber(addrChat);
                            if (addrChat.Length > 0)
                            {
                                // Same lookup order as the audio branch: contacts, history,
                                // voicemail, then chat.
                                Contact ceChat = contactsEngine.getContactByInt(addrChat, false, "");
                                if (ceChat == null)
                                    ceChat = historyEngine.getContactByInt(addrChat, false, "");
                                if (ceChat == null)
                                    ceChat = voicemailEngine.getContactByInt(addrChat, false, "");
                                if (ceChat == null)
                                    ceChat = chatEngine.getContactByInt(addrChat, false, "");
                                CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): vgaShowSendMessage(null, \"int\" + addrChat) starting");
                                // The message window opens even when no engine knows the number;
                                // ceChat is then null and only the prefixed address identifies the
                                // recipient.
                                vgaShowSendMessage(ceChat, ConfigurationSettings.Default.INT_PREFIX + addrChat);
                            }
                        }
                    }
                    break;
                case enumDialpadButton.eDBvideo:
                    // Video is not dialled from here; the press is only logged as a warning.
                    CommonLogger.Warn("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): video section entered");
                    break;
                case enumDialpadButton.eDBnum0:
                    // Keys 0–9 pass their own digit to PlayResource, star passes 10 and hash
                    // passes 11, so the resource index always matches this fixed mapping.
                    AppCenterInstance.PlayResource(0);
                    break;
                case enumDialpadButton.eDBnum1:
                    AppCenterInstance.PlayResource(1);
                    break;
                case enumDialpadButton.eDBnum2:
                    AppCenterInstance.PlayResource(2);
                    break;
                case enumDialpadButton.eDBnum3:
                    AppCenterInstance.PlayResource(3);
                    break;
                case enumDialpadButton.eDBnum4:
                    AppCenterInstance.PlayResource(4);
                    break;
                case enumDialpadButton.eDBnum5:
                    AppCenterInstance.PlayResource(5);
                    break;
                case enumDialpadButton.eDBnum6:
                    AppCenterInstance.PlayResource(6);
                    break;
                case enumDialpadButton.eDBnum7:
                    AppCenterInstance.PlayResource(7);
                    break;
                case enumDialpadButton.eDBnum8:
                    AppCenterInstance.PlayResource(8);
                    break;
                case enumDialpadButton.eDBnum9:
                    AppCenterInstance.PlayResource(9);
                    break;
                case enumDialpadButton.eDBast:
                    AppCenterInstance.PlayResource(10);
                    break;
                case enumDialpadButton.eDBhas:
                    AppCenterInstance.PlayResource(11);
                    break;
            }
            CommonLogger.Debug("MainForm, dialpadMain_Clicked(Object, DialpadEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void emptyPlaceholder(Control cl)
        {
            CommonLogger.Debug("MainForm, emptyPlaceholder(Control): called");
            // check if we are leaving "RETURN TO CALL" placeholder
            if (cl == pnlRight)
            {
                // show panels multiplexed in "RETURN TO CALL" placeholder
                CommonLogger.Debug("MainForm, emptyPlaceholder(Control): hideAllOnPanelRight(true) calling");
                // Only the right-hand panel triggers work here; emptying any other control just
                // logs.
                hideAllOnPanelRight(true);

                // leaving "RETURN TO CALL" placeholder, rehide it if no more calls open
                CommonLogger.Debug("MainForm, emptyPlaceholder(Control): showHideReturnToCall(true) calling");
                // Called after the right panel's contents are restored so the strip height is
                // recomputed from the current call table and view visibility.
                showHideReturnToCall();
                
            }
            CommonLogger.Debug("MainForm, emptyPlaceholder(Control): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void restorePlaceholder(Control cl)
        {
            // Restoring a placeholder needs no work in this form; only entry and exit are logged.
            CommonLogger.Debug("MainForm, restorePlaceholder(Control): called");
            
            CommonLogger.Debug("MainForm, restorePlaceholder(Control): finished");
        }
        
        #endregion
        #endregion

        #region Form handlers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSettingsData()
        {
            CommonLogger.Debug("MainForm, UpdateSettingsData(): called");
            // The settings dialog is created lazily on first use and the same instance is kept for
            // later calls.
            if (settingsDialog == null)
            {
                settingsDialog = new SettingsDlg();
            }
            CommonLogger.Debug("MainForm, UpdateSettingsData(): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VippieMainForm_ResizeEnd(object sender, EventArgs e)
        {
            // Ending a resize triggers no layout work here; only entry and exit are logged.
            CommonLogger.Debug("MainForm, VippieMainForm_ResizeEnd(object, EventArgs): called");
            
            CommonLogger.Debug("MainForm, VippieMainForm_ResizeEnd(object, EventArgs): finished");
        }
        /// <summary>
        /// Form closing: to quit the whole program.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VippieMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before any teardown step and cleared only after the phone is destroyed and
            // AppCenterInstance disposed, so a cancelled close leaves it true.
            appState.definitivelyClose = true;
            CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): called");

            // Going offline is attempted only when the phone was initialized; otherwise there is
            // no session to sign out of.
            if (appState.isInitialized)
            {
                CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): appCe.setUserOffline() calling");
                AppCenterInstance.setUserOffline(0);
            }

            CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): destroyNotifyIcon() calling");
            destroyNotifyIcon();

            // A fresh WebSynch instance is created only to issue the thread stop request.
            var webClient = new RennoZa.DraneVex.WebApiClient.WebSynch() { };
            CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): webClient.requestThreadStop() calling");
            webClient.requestThreadStop();

            CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): LogoutAndDestroyPhone() calling");
            // True means teardown finished, so the app center is disposed and the close proceeds;
            // false cancels the close and the form stays alive, hidden by LogoutAndDestroyPhone.
            if (LogoutAndDestroyPhone())
            {
                CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): appCe.Dispose() calling");
                AppCenterInstance.Dispose();
                appState.definitivelyClose = false;
            }
            else
            {
                e.Cancel = true;
            }
            CommonLogger.Debug("MainForm, VippieMainForm_FormClosing(object, FormClosingEventArgs): finished");
        }
        #endregion
        #region Logic functions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean LogoutAndDestroyPhone()
        {
            CommonLogger.Debug("MainForm, LogoutAndDestroyPhone(): called");
            // Starts true so an uninitialized phone counts as already terminated and the form can
            // close without further work.
            Boolean applicationTerminated = true;
            if (appState.isInitialized)
            {
                // While video is busy the window is hidden and removed from the taskbar instead of
                // torn down; accounts and the phone stay active and false is returned.
                if (AppCenterInstance.IsVideoBusy())
                {
                    Hide();
                    ShowInTaskbar = false;
                    applicationTerminated = false;
                };
                if (applicationTerminated)
                {
                    // Accounts are removed before the phone is deinitialized, and isInitialized is
                    // cleared last, so a second call skips the whole block and returns true.
                    AppCenterInstance.RemoveAllAccounts();
                    AppCenterInstance.PhoneDeinitialize();
                    appState.isInitialized = false;
                }
            }
            CommonLogger.Debug("MainForm, LogoutAndDestroyPhone(): finished");
            return applicationTerminated;
        }
        /// <summary>
        /// show/hide "RETURN TO CALL" panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showHideReturnToCall()
        {
            CommonLogger.Debug("MainForm, showHideReturnToCall(): called");
            // Without an app center there is no call state to show, so the strip keeps its current
            // height.
            if (AppCenterInstance == null)
            {
                CommonLogger.Warn("MainForm, showHideReturnToCall(): appCe=null, exiting");
                return;
            }

            CommonLogger.Debug("MainForm, showHideReturnToCall(): pnlReturnToCall.setCalls(tempTable) calling");
            // The panel receives the current call table before the visibility decision, so its
            // contents are up to date even when it is being hidden.
            pnlReturnToCall.setCalls(localCiTable);
            // Example: main call view hidden and two calls open gives a height of 40; main call
            // view visible gives 0 even with calls open, as does an empty table.
            if (!mainCallView.Visible && localCiTable.Count > 0)
            {
                // show "RETURN TO CALL" if not in main menu and there are calls open
                CommonLogger.Debug("MainForm, showHideReturnToCall(): pnlReturnToCall showing");
                pnlReturnToCall.Height = 40;
            }
            else
            {
                // hide "RETURN TO CALL" if no calls open or in main menu
                CommonLogger.Debug("MainForm, showHideReturnToCall(): pnlReturnToCall hiding");
                pnlReturnToCall.Height = 0;
            }
            // Pumps pending window messages so the height change is laid out and painted before
            // the method returns.
            Application.DoEvents();
            CommonLogger.Debug("MainForm, showHideReturnToCall(): finished");
        }
        /// <summary>
        /// Displays the tutorial pages. Menu 0 is no tutorial.
        /// </summary>
        /// <param name="index">The page to show (0 = disable tutorial)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showTutor(Int32 index)
        {
            CommonLogger.Debug("MainForm, showTutor(int): called with pageIndex: " + index);
            // A maximized window is restored to normal before the tutorial is positioned, and
            // currentWindowState is updated to match WindowState.
            if (WindowState == FormWindowState.Maximized)
            {
                // demaximize
                CommonLogger.Debug("MainForm, showTutor(int): form demaximizing");
                currentWindowState = FormWindowState.Normal;
                WindowState = FormWindowState.Normal;
            }
            // Only pages 0, 1 and 3 switch the main menu page; other indices keep whatever page is
            // showing.
            switch (index)
            {
                case 0:
                    // restore last selected menu
                    CommonLogger.Debug("MainForm, showTutor(int): pnlMainMenu.selectMenuPage() calling");
                    // Page 0 returns to the menu and submenu stored in currentMenuSelection and
                    // currentMenuSubSelection.
                    pnlMainMenu.selectMenuPage(new MainMenuEventArgs(currentMenuSelection, currentMenuSubSelection));
                    break;
                case 1:
                    // contacts menu loaded
                    CommonLogger.Debug("MainForm, showTutor(int): pnlMainMenu.selectMenuPage() calling");
                    pnlMainMenu.selectMenuPage(new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 1));
                    break;
                case 3:
                    // active contact selected
                    CommonLogger.Debug("MainForm, showTutor(int): pnlMainMenu.selectMenuPage() calling");
                    pnlMainMenu.selectMenuPage(new MainMenuEventArgs(MainMenuSelectionEnum.mmsContacts, 3));
                    break;
            }
            // Any index of zero or below hides the tutorial, 1 to 3 use the small view and
            // anything above 3 uses the large view.
            if (index <= 0)
            {
                CommonLogger.Debug("MainForm, showTutor(int):hidinh tutorial");
                pnlTutorial.Hide();
                setTutorialSelected(false, false);
                tutorialShown = false;
            }
            else if (index <= 3)
            {
                CommonLogger.Debug("MainForm, showTutor(int): showing small tutorial view");
                // The small view marks the tutorial selection with (false, true) before loading
                // content, whereas the large view sets (true, true) only after content loads.
                setTutorialSelected(false, true);
                // show small tutorial - load tutorial
                if (pnlTutorial.setContent(pnlTopMenuUser, new Point(pnlMainMenu.Width, pnlLeft.Top), index))
                {
                    tutorialShown = true;
                }
                else
                {
                    CommonLogger.Warn("MainForm, showTutor(int): error showing small tutorial view");
                    // On failure the method falls back to page 0, which restores the last menu and
                    // hides the panel; that call does not load content, so the recursion stops
                    // after one level.
                    showTutor(0);
                }
            }
            else
            {
                CommonLogger.Debug("MainForm, showTutor(int): showing large tutorial view");
                // Content is anchored at the main menu's right edge and the left panel's top, the
                // same position as the small view.
                if (pnlTutorial.setContent(pnlTopMenuUser, new Point(pnlMainMenu.Width, pnlLeft.Top), index))
                {
                    setTutorialSelected(true, true);
                    tutorialShown = true;
                }
                else
                {
                    CommonLogger.Warn("MainForm, showTutor(int): error showing large tutorial view");
                    showTutor(0);
                }
            }
            CommonLogger.Debug("MainForm, showTutor(int): finished");
        }
        #endregion
        #region Tutorial handlers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pnlTutorial_btnNextClicked(object sender, EventArgs e)
        {
            // next clicked
            CommonLogger.Debug("MainForm, pnlTutorial_BtnNextClicked(object, EventArgs): called");
            // Index 0 means no tutorial is active, so the click is ignored and the finish log line
            // is skipped.
            Int32 tutorial = pnlTutorial.getCurrentIndex();
            if (tutorial == 0)
                return;
            // Page 5 is treated as the last page: Next on 5 closes the tutorial via page 0, while
            // Next on 2 moves to 3.
            if (tutorial == 5)
                showTutor(0);
            else
                showTutor(tutorial + 1);
            CommonLogger.Debug("MainForm, pnlTutorial_BtnNextClicked(object, EventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pnlTutorial_btnSkipClicked(object sender, EventArgs e)
        {
            // skip clicked
            CommonLogger.Debug("MainForm, pnlTutorial_BtnSkipClicked(object, EventArgs): called");
            // Skip behaves like finishing the last page: the tutorial hides and the previously
            // selected menu is restored.
            showTutor(0);
            CommonLogger.Debug("MainForm, pnlTutorial_BtnSkipClicked(object, EventArgs): finished");
        }
        #endregion
    }
}
/// @}
