/*
 * Routes call-state updates through the main form. CallStateChangedAction drops empty updates and
 * sends voicemail-prefixed names to VMStateEvent. It starts a new call for an unknown id that has
 * not ended. For a known id it merges the update into the stored call info, then passes it in turn
 * to the popup forms, the main call view and the return-to-call control. The shared mainCallView
 * field must be created by initializeMainCallView before the main-view handlers run, because they
 * dereference it without a null check.
 */
using System;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.Common.Logger;
using RennoZa.GarsaRo.Common;

namespace RennoZa.GarsaRo
{

    internal partial class MainForm
    {

        #region ICallState

		/// <summary>
		/// Only logs entry and exit. Although newACI is passed by ref, nothing here reads or
		/// replaces it.
		/// </summary>
		public void UpdateCallStateInfo(ref AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, UpdateCallStateInfo(ref AppCallInfo newACI): called", null);
			CommonLogger.Debug("MainForm.ICallState, UpdateCallStateInfo(ref AppCallInfo newACI): finished", null);
		}

		#region call state changed
		private void PopUpAddNewCall(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, popUpFormsManager.addCall(newACI): called", null);
			popUpFormsManager.AddCall(newACI);
			CommonLogger.Debug("MainForm.ICallState, popUpFormsManager.addCall(newACI): finished", null);
		}

		private void PopUpCallEndUpdate(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, PopUpCallEndUpdate(AppCallInfo newACI): called", null);
			popUpFormsManager.CallEnded(newACI);

			CommonLogger.Debug("MainForm.ICallState, PopUpCallEndUpdate(AppCallInfo newACI): finished", null);
		}

		/// <summary>
		/// Called from CallStateChangedAction when the stored call info requests permission for
		/// incoming video.
		/// </summary>
		private void AskForIncomingVideo(AppCallInfo newACI)
		{
			mainCallView.AskForIncomingVideo(newACI);
		}

		private void PopUpCallStateChangedUpdate(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, PopUpCallStateChangedUpdate(AppCallInfo newACI): called", null);
			popUpFormsManager.CallStateChanged(newACI);
			CommonLogger.Debug("MainForm.ICallState, PopUpCallStateChangedUpdate(AppCallInfo newACI): finished", null);
		}
        #endregion

		#region call state changed - main view
		private void initializeVideoView()
		{
			// Registers this form as both call-state handler and global-access provider for the
			// video view, as initializeMainCallView does for the main call view.
			videoView.SetCallStateHandler(this);
			videoView.SetGlobalAccess(this);
		}

		private void initializeMainCallView()
		{
			CommonLogger.Debug("MainForm.ICallState, initializeMainCallView(): called", null);
			// Any previous view is detached from its parent before being disposed, so the form's
			// panel no longer holds a disposed control.
			if (mainCallView != null)
			{
				mainCallView.Parent = null;
				mainCallView.Dispose();
				mainCallView = null;
			}
			mainCallView = new CallViews.MainCallView();
			mainCallView.SetCallStateHandler(this);
			mainCallView.SetGlobalAccess(this);
			mainCallView.InitializeView();
			// The new view starts hidden and unparented. showCallPanel attaches it to panelMain,
			// where DockStyle.Fill makes it fill the panel.
			mainCallView.Visible = false;
			mainCallView.Parent = null;
			mainCallView.Dock = DockStyle.Fill;
			CommonLogger.Debug("MainForm.ICallState, initializeMainCallView(): finished", null);
		}

		private void CallStateChangedMainView(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, CallStateChangedMainView(AppCallInfo newACI): called", null);
			// The panel is revealed only when UpdateCallInfo returns true and the view is not yet
			// visible, so repeated updates do not reattach it.
			if (mainCallView.UpdateCallInfo(newACI))
			{
				if (!mainCallView.Visible && !mainCallView.Visible)
				{
					// A tutorial on screen is hidden before the call panel takes its place.
					if (tutorialShown)
					{
						CommonLogger.Debug("MainForm.ICallState, CallStateChangedMainView(AppCallInfo newACI): hiding tutor", null);
						MainView_ShowHideTutorial(0);
					}
					CommonLogger.Debug("MainForm.ICallState, CallStateChangedMainView(AppCallInfo newACI): showCallPanel() calling", null);
					showCallPanel();
				}
			}
			CommonLogger.Debug("MainForm.ICallState, CallStateChangedMainView(AppCallInfo newACI): finished", null);
		}

		private void showCallPanel()
		{
			CommonLogger.Debug("MainForm.ICallState, showCallPanel(): called", null);
			showHideCallPanelColor(true);
			mainCallView.Visible = true;
			mainCallView.Parent = panelMain;
			mainCallView.RefreshView();

			// The page is set to the call page before showHideReturnToCall runs, so that refresh
			// sees the call view as current.
			currentViewPage = EnumAppViewPage.eavpCall;
			showHideReturnToCall();
			CommonLogger.Debug("MainForm.ICallState, showCallPanel(): finished", null);
		}

		private void hideCallPanel()
		{
			CommonLogger.Debug("MainForm.ICallState, hideCallPanel(): called", null);
			// The panel colour is reset only if the call page is current. This method does not
			// hide mainCallView itself.
			if (currentViewPage == EnumAppViewPage.eavpCall)
			{
				showHideCallPanelColor(false);
			}
			showHideReturnToCall();
			CommonLogger.Debug("MainForm.ICallState, hideCallPanel(): finished", null);
		}

		private void CallEndedMainView(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, CallEndedMainView(): called", null);
			// The return-to-call control is refreshed only when the view accepted the ended call's
			// info.
			if (mainCallView.UpdateCallInfo(newACI))
				showHideReturnToCall();
			CommonLogger.Debug("MainForm.ICallState, CallEndedMainView(): finished", null);
		}
		#endregion

		#region CallStateChangedAction
		private void CallStateChangedAction(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): called", null);
			// A null update or an empty call_id is ignored before any field is used.
			if (newACI == null || string.IsNullOrEmpty(newACI.call_id))
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): call info empty, exiting", null);
				return;
			}
			// IndexOf returning 0 means the name starts with the voicemail prefix. Such updates go
			// only to VMStateEvent and skip every step below.
			if (newACI.name.IndexOf(VippieII.Properties.ConfigurationSettings.Default.VOICEMAIL_PREFIX) == 0)
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): Voicemail state detected", null);
				VMStateEvent(newACI);
				return;
			}
			// An id found in neither the single-call nor the conference table is an unknown call.
			// If it has already ended it is dropped; otherwise it is handed to
			// CallStateNewCallAction.
			if (!localCiTable.ContainsKey(newACI.call_id) && !localConfCiTable.ContainsKey(newACI.call_id))
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): localCiTable has no call data", null);
				if (newACI.currState.IsEnded)
				{
					CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): call is ended, exiting", null);
					return;
				}
				CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): call is not ended, calling CallStateNewCallAction()", null);
				CallStateNewCallAction(newACI);
				return;
			}
			// If both tables hold the id, the single-call table entry is used.
			var localCallInfo = localCiTable.ContainsKey(newACI.call_id) ? localCiTable[newACI.call_id] : localConfCiTable[newACI.call_id];
			newACI.CopyTo(ref localCallInfo);
			// The video request flag is read from localCallInfo after CopyTo, not from newACI.
			if (localCallInfo.needAction.askCanVideo)
			{
				AskForIncomingVideo(newACI);
			}

			CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): Call state detected", null);

			// Each step has its own try block, so an exception in one is logged as a warning and
			// the later steps still run, in this order: popups, main view, call-state info,
			// return-to-call control.
			try
			{
				PopUpCallStateChangedUpdate(newACI);
			}
			catch (Exception e)
			{
				CommonLogger.Warn("MainForm.ICallState, CallStateChangedAction(AppCallInfo): error executing PopUpCallStateChangedUpdate(newACI): ", e);
			}
			try
			{
				CallStateChangedMainView(newACI);
			}
			catch (Exception e)
			{
				CommonLogger.Warn("MainForm.ICallState, CallStateChangedAction(AppCallInfo): error executing CallStateChangedMainView(newACI): ", e);
			}
			try
			{
				UpdateCallStateInfo(ref newACI);
			}
			catch (Exception e)
			{
				CommonLogger.Warn("MainForm.ICallState, CallStateChangedAction(AppCallInfo): error executing UpdateCallStateInfo(newACI): ", e);
			}

			try
			{
				showHideReturnToCall();
			}
			catch (Exception e)
			{
				CommonLogger.Warn("MainForm.ICallState, CallStateChangedAction(AppCallInfo): error executing showHideReturnToCall(newACI): ", e);
			}
			CommonLogger.Debug("MainForm.ICallState, CallStateChangedAction(AppCallInfo): finished", null);


		}
		#endregion
		#endregion
    }
}
