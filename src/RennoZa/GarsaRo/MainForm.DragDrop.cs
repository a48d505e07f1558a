/*
 * Handles events of the main window. Resize and visibility changes set isAppActive, then refresh
 * the active status, the attached calls list and the popup positions. The two filter boxes build a
 * throwaway Contact or ChatMessage that serves as a filter template for the contacts or chat
 * engine. Drag and drop carries AppDragData: the favorites label starts a star drag, and each bin
 * label accepts certain payload types on DragEnter and acts on them on DragDrop. An instance id
 * check can log out on a worker thread, and DoLogout marshals back to the UI thread before
 * deinitializing the form.
 */
using System;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using DevExpress.XtraBars.Ribbon;

using RennoZa.Common.Settings;
using RennoZa.Common.Logger;
using RennoZa.Common;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Contacts;
using RennoZa.Common.Chat;
using RennoZa.Common.History;
using RennoZa.Common.CallState;
using RennoZa.Common.Network;
using RennoZa.Common.ServerSide;
using RennoZa.App;
using RennoZa.App.Interfaces;
using RennoZa.App.WebBrowser;
using RennoZa.GarsaRo.Common;
using System.Windows.Forms;

namespace RennoZa.GarsaRo
{
    using VippieII;
    partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IGlobalLocale, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VippieMainForm_Resize(object sender, EventArgs e)
        {
            CommonLogger.Debug("MainForm, VippieMainForm_Resize(object, EventArgs): called");

            // While SuspendActive is set, resizing changes nothing, so isAppActive and the popups
            // stay as they were until a later resize or visibility change.
            if (SuspendActive)
                return;

            // Only a change of state does work. Minimized counts as inactive and any other window
            // state counts as active, so resizing a Normal window again and again leaves the three
            // refresh calls alone after the first.
            if (WindowState == FormWindowState.Minimized)
            {
                if (isAppActive == true)
                {
                    // The flag is set before the refresh calls so that showActiveStatus and
                    // setAttachedCallsList read the new state.
                    isAppActive = false;
                    showActiveStatus();
                    setAttachedCallsList();
                    popUpFormsManager.repositionRestart();
                }
            }
            else
            {
                if (isAppActive == false)
                {
                    isAppActive = true;
                    showActiveStatus();
                    setAttachedCallsList();
                    popUpFormsManager.repositionRestart();
                }
            }

            CommonLogger.Debug("MainForm, VippieMainForm_Resize(object, EventArgs): finished");
        }     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFilterContacts_TextChanged(object sender, EventArgs e)
        {
            CommonLogger.Debug("MainForm, txtFilterContacts_TextChanged(object, EventArgs): called");

            // The Contact is never stored. It only carries the typed text as a filter template, so
            // an empty box passes a template whose DisplayName is empty.
            Contact c = new Contact();
            c.DisplayName = txtFilterContacts.Text;

            // When the saved tab filter index is 2, the template also holds one empty
            // ContactItemProfile. For the other indexes it holds only the display name.
            if (AppSettingsHelper.GetContactTabFilterIndex() == 2)
            {
                c.Profiles.itemAdd(new ContactItemProfile());
            }

            myContactsEngine.ApplyFilter(c);

            CommonLogger.Debug("MainForm, txtFilterContacts_TextChanged(object, EventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblFavorites_MouseDown(object sender, MouseEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblFavorites_MouseDown(object, MouseEventArgs): called");

            // The payload has the star type and three empty strings. Its ContactId is not tied to
            // any particular contact here.
            AppDragData data = new AppDragData(EnumAppDragData.eaddStar, "", "", "");
            // DoDragDrop does not return until the drag ends, so the closing log line is written
            // only after the drop or the cancel.
            lblFavorites.DoDragDrop(data, DragDropEffects.Copy);

            CommonLogger.Debug("MainForm, lblFavorites_MouseDown(object, MouseEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblFavorites_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblFavorites_GiveFeedback(object, GiveFeedbackEventArgs): called");

            // If StarOnCursor is null, the default drag cursors stay in use.
            Cursor cur = StarOnCursor;
            if (cur != null)
            {
                e.UseDefaultCursors = false;
                Cursor.Current = cur;
            }

            CommonLogger.Debug("MainForm, lblFavorites_GiveFeedback(object, GiveFeedbackEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuContactsBin_DragEnter(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuContactsBin_DragEnter(object, DragEventArgs): called");

            // Data that is not AppDragData returns without touching Effect. Only star and contact
            // payloads are given Copy, and that lets a drop on this label reach the DragDrop
            // handler.
            if (!e.Data.GetDataPresent(typeof(AppDragData))) return;
            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));
            // These two checks are separate ifs rather than else-if. A payload has a single
            // DataType, so at most one of them sets Effect.
            if (data.DataType == EnumAppDragData.eaddStar)
            {
                e.Effect = DragDropEffects.Copy;
            }

            if (data.DataType == EnumAppDragData.eaddContact)
            {
                e.Effect = DragDropEffects.Copy;
            }

            CommonLogger.Debug("MainForm, lblMenuContactsBin_DragEnter(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuContactsBin_DragDrop(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuContactsBin_DragDrop(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuContactsBin_DragDrop(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            if (data.DataType == EnumAppDragData.eaddStar)
            {
                // Setting Effect to None on the drop reports None back to the DoDragDrop call that
                // started the drag.
                e.Effect = DragDropEffects.None;

                // The lookup uses the ContactId from the payload. If no contact matches, the drop
                // is ignored.
                Contact contact = myContactsEngine.itemFindById(data.ContactId);
                if (contact != null)
                {
                    // Dropping a star lowers the rank by one, so a contact ranked 3 becomes 2. The
                    // contact is stored again before SortItems runs, so the sort sees the new
                    // rank, and the web API update is sent after the local list is in order.
                    contact.Rank -= 1;
                    myContactsEngine.itemAddOrUpdate(contact);
                    myContactsEngine.SortItems();
                    updateContactWebApi(contact);
                }
            }

            if (data.DataType == EnumAppDragData.eaddContact)
            {
                // A dragged contact is not changed here. Its id goes to vgaDeleteContact.
                e.Effect = DragDropEffects.None;

                vgaDeleteContact(data.ContactId);
            }

            CommonLogger.Debug("MainForm, lblMenuContactsBin_DragDrop(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuChatBin_DragEnter(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuChatBin_DragEnter(object, DragEventArgs): called");

            // This bin accepts only eaddMessage payloads, so contact, star and call drags are not
            // given an effect here.
            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuChatBin_DragEnter(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            if (data.DataType == EnumAppDragData.eaddMessage)
            {
                e.Effect = DragDropEffects.Copy;
            }

            CommonLogger.Debug("MainForm, lblMenuChatBin_DragEnter(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuChatBin_DragDrop(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuChatBin_DragDrop(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuChatBin_DragDrop(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            // The drop passes the payload's ContactId to vgaDeleteChatWithContact. Any other
            // payload type falls through and only logs.
            if (data.DataType == EnumAppDragData.eaddMessage)
            {
                e.Effect = DragDropEffects.None;

                vgaDeleteChatWithContact(data.ContactId);
            }

            CommonLogger.Debug("MainForm, lblMenuChatBin_DragDrop(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuRecentsBin_DragEnter(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragEnter(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragEnter(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            // The recents bin and the recordings bin both accept eaddCall. The same dragged call
            // triggers a different action depending on which label it is dropped on.
            if (data.DataType == EnumAppDragData.eaddCall)
            {
                e.Effect = DragDropEffects.Copy;
            }

            CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragEnter(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuRecentsBin_DragDrop(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragDrop(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragDrop(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            if (data.DataType == EnumAppDragData.eaddCall)
            {
                e.Effect = DragDropEffects.None;

                // Dropped on recents, the call's ContactId goes to vgaDeleteHistoryWithContact.
                vgaDeleteHistoryWithContact(data.ContactId);
            }

            CommonLogger.Debug("MainForm, lblMenuRecentsBin_DragDrop(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuRecordingsBin_DragEnter(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragEnter(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragEnter(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            // Like the recents bin, only eaddCall gets Copy here, and any other type leaves Effect
            // unset.
            if (data.DataType == EnumAppDragData.eaddCall)
            {
                e.Effect = DragDropEffects.Copy;
            }

            CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragEnter(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblMenuRecordingsBin_DragDrop(object sender, DragEventArgs e)
        {
            CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragDrop(object, DragEventArgs): called");

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragDrop(object, DragEventArgs): unsupported data, quitting");
                return;
            }

            AppDragData data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            if (data.DataType == EnumAppDragData.eaddCall)
            {
                e.Effect = DragDropEffects.None;

                // Dropped on recordings, the same ContactId from an eaddCall payload goes to
                // vgaDeleteVoicemailsWithContact instead of the history call.
                vgaDeleteVoicemailsWithContact(data.ContactId);
            }

            CommonLogger.Debug("MainForm, lblMenuRecordingsBin_DragDrop(object, DragEventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkAppInstanceID(int Id)
        {
            // When called from another thread, the method re-enters itself on the UI thread
            // through a synchronous Invoke, so AppInstanceId is compared on the thread that owns
            // the form.
            if (InvokeRequired)
            {
                CommonLogger.Debug("MainForm, checkAppInstanceID(int): selfinvoking");
                Invoke(new Action<int>(checkAppInstanceID), new object[] { Id });

                return;
            }

            CommonLogger.Debug("MainForm, checkAppInstanceID(int): called");

            // A matching id only logs. Any other value, larger or smaller, triggers a logout.
            if (AppInstanceId == Id)
            {
                CommonLogger.Info("App ID check ok");
            }
            else
            {
                CommonLogger.Info("ID checked failed, logging out");
                // DoLogout runs on a new thread and invokes back onto the UI thread from there.
                // Because of that, checkAppInstanceID returns without waiting, and the
                // deinitialization runs after the UI thread has finished this handler.
                Thread t = new Thread(DoLogout);
                t.Start();
            }

            CommonLogger.Debug("MainForm, checkAppInstanceID(int): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoLogout()
        {
            // Callable from any thread. Invoke is synchronous, so a background caller blocks until
            // MainFormDeinitialize has finished on the UI thread.
            if (InvokeRequired)
            {
                CommonLogger.Debug("MainForm, DoLogout(): self invoke");
                Invoke(new Action(DoLogout));

                return;
            }

            CommonLogger.Debug("MainForm, DoLogout(): called");

            CommonLogger.Debug("MainForm, DoLogout(): MainFormDeinitialize() calling");
            MainFormDeinitialize();

            CommonLogger.Debug("MainForm, DoLogout(): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pnlNotifications_DockChanged(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // The panel width is stored in AppGlobals first because the next line computes the
            // minimum size from that shared value.
            AppGlobals.NotificationsPanelWidth = pnlNotifications.Width;

            // The minimum width is the sum of the notifications panel, contacts panel, main panel
            // minimum and border widths. For example, widths of 200, 250, 400 and 16 give a
            // minimum width of 866. The height is the main panel minimum plus the border height.
            MinimumSize = new System.Drawing.Size((AppGlobals.NotificationsPanelWidth + AppGlobals.ContactsPanelWidth + AppGlobals.MainPanelMinWidth + AppGlobals.FormBorderWidth), (AppGlobals.MainPanelMinHeight + AppGlobals.FormBorderHeight));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pnlContacts_ConuntChange(object sender, EventArgsCountChanged e)
        {
            CommonLogger.Debug("MainForm, pnlContacts_ConuntChange(object, EventArgsCountChanged): called");

            // The parent check makes this branch run only on the first move from zero to a
            // positive count. Later positive counts leave the container and the label alone.
            if (e.Count > 0 && pnlContactsContainer.Parent != myContactsEngine.Li)
            {
                lblNoContacts.Hide();
                pnlContactsContainer.Parent = myContactsEngine.Li;
            }

            // At zero, the container moves back under pnlContacs and the no-contacts label is
            // shown. A negative count matches neither branch.
            if (e.Count == 0)
            {
                pnlContactsContainer.Parent = pnlContacs;
                lblNoContacts.Show();
            }

            CommonLogger.Debug("MainForm, pnlContacts_ConuntChange(object, EventArgsCountChanged): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VippieMainForm_VisibleChanged(object sender, EventArgs e)
        {
            CommonLogger.Debug("MainForm, VippieMainForm_VisibleChanged(object, EventArgs): called");

            // Visibility changes that happen before AppGlobals.MainFormInitialized is set are
            // ignored, so the refresh calls never run on a half-built form.
            if (AppGlobals.MainFormInitialized == false)
                return;

            // Unlike the resize handler, this ignores SuspendActive and does not check for a
            // change. Every visibility change after initialization sets the flag and runs all
            // three refreshes.
            if (Visible == false)
                isAppActive = false;
            else
                isAppActive = true;

            CommonLogger.Debug("MainForm, VippieMainForm_VisibleChanged(object, EventArgs): showActiveStatus() calling");
            showActiveStatus();

            CommonLogger.Debug("MainForm, VippieMainForm_VisibleChanged(object, EventArgs): setAttachedCallsList() calling");
            setAttachedCallsList();

            CommonLogger.Debug("MainForm, VippieMainForm_VisibleChanged(object, EventArgs): popUpFormsManager.repositionRestart() calling");
            popUpFormsManager.repositionRestart();

            CommonLogger.Debug("MainForm, VippieMainForm_VisibleChanged(object, EventArgs): finished");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabelWebphonTitleTop_Click(object sender, EventArgs e)
        {
            openWebphoneTitleTopLink();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabelWebphonTitleBottom_Click(object sender, EventArgs e)
        {
            openWebphoneTitleBottomLink();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFilterChat_TextChanged(object sender, EventArgs e)
        {
            // As with the contacts filter, this ChatMessage is only a template for ApplyFilter. It
            // has an empty Status and a Contact whose DisplayName is the filter text.
            ChatMessage tempMess = new ChatMessage();

            tempMess.Status = "";

            Contact tempContact = new Contact();
            tempContact.DisplayName = txtFilterChat.Text;

            tempMess.Contact = tempContact;
            CommonLogger.Debug("MainForm, txtFilterChat_TextChanged(object, EventArgs): myChatEngine.ApplyFilter(tempMess) calling");
            myChatEngine.ApplyFilter(tempMess);
        }
    }
}
