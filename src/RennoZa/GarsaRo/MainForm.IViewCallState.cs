/*
 * Handles call-state notifications for the main form, along with its custom title bar, window
 * buttons and tray icon. Notifications arrive through the IViewCallState members, and each one
 * runs an action method and then clears appController.threadedProcessing. Calls whose name begins
 * with the configured voicemail prefix are tracked in localVmTable and shown through
 * voicemailPopup. All other calls are tracked in localCiTable by call_id, where a new call adds an
 * entry and an ended call removes it. Most window handlers share one guard: while isAnimating is
 * set, a click resets animationStep and restarts animationTimer instead of acting. Title-bar
 * dragging keeps its state in FormState, which MouseDown sets, MouseMove reads and MouseUp clears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils.Win;
using System.Configuration;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Junk;
using RennoZa.GarsaRo.Common;
using RennoZa.Common.Database;
using System.Web;
using System.Diagnostics;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RennoZa.App.Interfaces;
using RennoZa.App.DataTypes;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Logger;
using RennoZa.Common.Engine;
using RennoZa.GarsaRo.ViewPanels.Cards;

namespace RennoZa.GarsaRo
{
	internal partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, RennoZa.App.Interfaces.IViewConnectVideo, RennoZa.App.Interfaces.IViewChatMessage, RennoZa.Common.Interfaces.IPlaceholder, IViewCallState, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient, RennoZa.App.Interfaces.IViewCloseAppNotify, RennoZa.App.Interfaces.IViewAppStatus, RennoZa.GarsaRo.Common.IWindowCenterer, RennoZa.Common.Interfaces.IGlobalAccess, RennoZa.App.Interfaces.IViewContact, RennoZa.App.Interfaces.IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, RennoZa.App.Interfaces.IViewOtherNotifications, RennoZa.App.Interfaces.IViewHistory, RennoZa.App.Interfaces.IViewAccountBalance
	{
		/// <summary>
		/// Starts tracking a call, or hands it to the voicemail path when its name begins with
		/// VOICEMAIL_PREFIX. A null call, or one with an empty call_id, is ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CallStateNewCallAction(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo newACI): called");
			if (newACI == null || string.IsNullOrEmpty(newACI.call_id))
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo newACI): call info empty, exiting");
				return;
			}
			if (newACI.name.IndexOf(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.VOICEMAIL_PREFIX) == 0)
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): Voicemail state detected");
				VoicemailStateNotify(newACI);
			} else
			{
				// A second "new" notification for a call_id already in the table is treated as a
				// state change. This keeps the table from ever holding two entries for one id and
				// stops the new-call popup from being shown twice.
				if (localCiTable.ContainsKey(newACI.call_id))
				{
					CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo newACI): call info already in table, calling CallStatechangedAction");
					CallStateChangedAction(newACI);
					CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo newACI): exiting");
					return;
				}
				// The entry is added before any UI step runs, so it stays in the table even if a
				// step below throws. CallStateEndCallAction relies on finding it there.
				localCiTable.Add(newACI.call_id, newACI);
				CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): Call state detected");
				// Each UI step has its own try block, so a failure is logged as a warning and the
				// remaining steps still run.
				try
				{
					PopUpCallNewUpdate(newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): error executing PopUpCallNewUpdate(newACI): ", ex);
				}
				try
				{
					CallStateChangedMainView(newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): error executing CallStateChangedMainView(newACI): ", ex);
				}
				try
				{
					// UpdateCallStateInfo takes the call info by ref, so it may replace newACI for
					// the code that follows.
					UpdateCallStateInfo(ref newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): error executing UpdateCallStateInfo(newACI): ", ex);
				}
				try
				{
					showHideReturnToCall();
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateNewCallAction(AppCallInfo): error executing showHideReturnToCall(newACI): ", ex);
				}
				CommonLogger.Debug("MainForm.ICallState, CallStateNewCallAction(AppCallInfo newACI): finished");
			}
		}
		/// <summary>
		/// Ends a tracked call: it updates the popup and the main view, removes the table entry,
		/// then refreshes the call controls and the account balance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CallStateEndCallAction(AppCallInfo newACI)
		{
			CommonLogger.Debug("MainForm.ICallState, CallStateEndCallAction(AppCallInfo newACI): called");
			if (newACI == null || string.IsNullOrEmpty(newACI.call_id))
			{
				CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo newACI): call info empty, exiting");
				return;
			}
			if (newACI.name.IndexOf(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.VOICEMAIL_PREFIX) == 0)
			{
				CommonLogger.Debug("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): Voicemail state detected");
				VoicemailStateNotify(newACI);
			} else
			{
				// An end notification for an id that was never added, or was already removed,
				// exits without touching the UI. A repeated end for the same call therefore does
				// nothing after the first.
				if (!localCiTable.ContainsKey(newACI.call_id))
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo newACI): no info in localCiTable, exiting");
					return;
				}
				CommonLogger.Debug("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): Call state detected");
				try
				{
					PopUpCallEndUpdate(newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): error executing PopUpCallEndUpdate(newACI): ", ex);
				}
				try
				{
					CallStateChangedMainView(newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): error executing CallStateChangedMainView(newACI): ", ex);
				}
				try
				{
					CallEndedMainView(newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): error executing CallEndedMainView(newACI): ", ex);
				}
				try
				{
					UpdateCallStateInfo(ref newACI);
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): error executing UpdateCallStateInfo(ref newACI): ", ex);
				}
				CommonLogger.Debug("MainForm.ICallState, CallStateEndCallAction(AppCallInfo newACI): removing localCiTable call entry");
				// The key is read from newACI after UpdateCallStateInfo(ref) has run. Removal
				// happens before showHideReturnToCall, so that method runs with the call already
				// gone from the table.
				localCiTable.Remove(newACI.call_id);
				try
				{
					showHideReturnToCall();
				} catch (Exception ex)
				{
					CommonLogger.Warn("MainForm.ICallState, CallStateEndCallAction(AppCallInfo): error executing showHideReturnToCall(): ", ex);
				}
				// Unlike the steps above, these three calls are not wrapped in try blocks, so an
				// exception from them propagates to the caller.
				RefreshCallControls(false);
				appController.sendUpdateAccountBalance();
				getBalance();
				CommonLogger.Debug("MainForm.ICallState, CallStateEndCallAction(AppCallInfo newACI): finished");
			}
		}
		/// <summary>
		/// Only ever shows the calls view, when it has calls and is hidden. It never hides the
		/// view.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CallsViewUpdateAction()
		{
			CommonLogger.Debug("MainForm.ICallState, CallsViewUpdateAction(): called");
			if (callsView.HasCalls() && !callsView.Visible)
			{
				ShowCallsView();
			}
			CommonLogger.Debug("MainForm.ICallState, CallsViewUpdateAction(): finished");
		}
		/// <summary>
		/// Tracks one voicemail by call_id. An entry is created only when IsNew is true, and an
		/// update for an unknown id returns after the lookup. Example: a new "a" is added and
		/// shown; a later update for "a" with IsNew false is copied onto the stored entry; once its
		/// state is ended, "a" is removed, and any further updates for it are silently dropped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void VoicemailStateNotify(AppCallInfo newVMACI)
		{
			CommonLogger.Debug("MainForm.ICallState, VoicemailStateNotify(AppCallInfo): called");
			if ((newVMACI.IsNew == true) && (!localVmTable.ContainsKey(newVMACI.call_id)))
			{
				localVmTable.Add(newVMACI.call_id, newVMACI);
			}
			AppCallInfo ourVMACI;
			localVmTable.TryGetValue(newVMACI.call_id, out ourVMACI);
			if (ourVMACI == null)
				return;
			// Copies the incoming state onto the stored entry, so the popup is always given the
			// table's own instance rather than the notification object.
			newVMACI.CopyTo(ref ourVMACI);
			voicemailPopup.UpdateVoicemail(ourVMACI);
			if (ourVMACI.currState.IsEnded)
			{
				if (localVmTable.ContainsKey(ourVMACI.call_id))
				{
					localVmTable.Remove(newVMACI.call_id);
				}
			}
			CommonLogger.Debug("MainForm.ICallState, VoicemailStateNotify(AppCallInfo): finished");
		}
		#region "IViewCallState"
		/// <summary>
		/// The status form is this main form itself.
		/// </summary>
		Form IViewCallState.TheStatusForm
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return this; }
		}
		/// <summary>
		/// Each of the four notification members runs its action and then clears
		/// threadedProcessing. The flag is cleared only if the action returns without throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IViewCallState.CallStateChanged(AppCallInfo newACI)
		{
			CallStateChangedAction(newACI);
			appController.threadedProcessing = false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IViewCallState.CallStateNewCall(AppCallInfo newACI)
		{
			CallStateNewCallAction(newACI);
			appController.threadedProcessing = false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IViewCallState.CallStateEndCall(AppCallInfo newACI)
		{
			CallStateEndCallAction(newACI);
			appController.threadedProcessing = false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IViewCallState.CallsViewUpdate()
		{
			CallsViewUpdateAction();
			appController.threadedProcessing = false;
		}

		/// <summary>
		/// Always false.
		/// </summary>
		bool IViewCallState.ForceNoInvoke
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return false; }
		}
		#endregion
		
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NoActionHandler(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// While an animation runs, this click restarts the animation from step 0 and does nothing
		/// else; the other window handlers below use the same guard. Otherwise it sets
		/// AppStatus.CloseRequested and then closes the form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void closeButton_Click(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			AppStatus.CloseRequested = true;
			CloseApplication();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloseApplication()
		{
			// When called from a non-UI thread, this re-enters itself on the UI thread through a
			// synchronous Invoke, so Close always runs on the form's own thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(CloseApplication));
				return;
			}
			
			Close();
		}
		/// <summary>
		/// Lays out the title bar from currentWindowState rather than WindowState. When maximized,
		/// the bar is 28 px high with its icon at Top 5; otherwise it is 23 px with the icon at Top
		/// 0. The buttons align with the icon and the label sits 1 px lower, so a maximized window
		/// gives buttons at Top 5 and the label at Top 6. The maximize and restore buttons are
		/// never visible together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateTitleBarLayout()
		{
			if (currentWindowState == FormWindowState.Maximized)
			{
				titleBarPanel.Height = 28;
				titleIcon.Top = 5;
			}
			else
			{
				titleBarPanel.Height = 23;
				titleIcon.Top = 0;
			}
			minimizeButton.Top = titleIcon.Top;
			closeButton.Top = titleIcon.Top;
			maximizeButton.Top = titleIcon.Top;
			menuButton.Top = titleIcon.Top;
			restoreButton.Top = maximizeButton.Top;
			titleIcon.Visible = FormState.ShowTitleIcon;
			titleLabel.Top = titleIcon.Top + 1;
			maximizeButton.Visible = !(currentWindowState == FormWindowState.Maximized);
			restoreButton.Visible = currentWindowState == FormWindowState.Maximized;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected bool HasContentAtTopLeft()
		{
			// Probes the point (10,10) in contentPanel's client coordinates. Disabled children are
			// skipped; invisible ones are not.
			Control ourControl = contentPanel.GetChildAtPoint(new Point(10, 10), GetChildAtPointSkip.Disabled);
			return (ourControl != null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RestoreWindow()
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// currentWindowState is kept in step with WindowState because UpdateTitleBarLayout
			// reads the former.
			currentWindowState = FormWindowState.Normal;
			this.WindowState = FormWindowState.Normal;
			AdjustLayout(HasContentAtTopLeft(), false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void restoreButton_Click(object sender, EventArgs e)
		{
			RestoreWindow();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void maximizeButton_Click(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// An expanded call view is collapsed to width 0 before the window is maximized.
			if (isCallViewExpanded)
			{
				SetCallViewWidth(0);
			}
			currentWindowState = FormWindowState.Maximized;
			this.WindowState = FormWindowState.Maximized;

		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void minimizeButton_Click(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			currentWindowState = FormWindowState.Minimized;
			this.WindowState = FormWindowState.Minimized;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void titleBar_DoubleClick(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// Toggles based on the form's actual WindowState. It restores with a layout
			// adjustment, or maximizes after collapsing an expanded call view.
			if (this.WindowState == FormWindowState.Maximized)
			{
				currentWindowState = FormWindowState.Normal;
				this.WindowState = FormWindowState.Normal;
				AdjustLayout(HasContentAtTopLeft(), false);
			}
			else
			{
				if (isCallViewExpanded)
				{
					SetCallViewWidth(0);
				}
				currentWindowState = FormWindowState.Maximized;
				this.WindowState = FormWindowState.Maximized;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateTrayIcon()
		{
			// Creates a visible tray icon that uses the application icon, the product name and
			// trayContextMenu. A left click on it shows the form again.
			Notify = new NotifyIcon();
			Notify.Icon = AppIcons.GetApplicationIcon();
			Notify.Text = Application.ProductName;

			Notify.MouseClick += Notify_MouseClick;

			Notify.ContextMenuStrip = trayContextMenu;
			Notify.Visible = true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DestroyTrayIcon()
		{
			// Every exception is swallowed, including the NullReferenceException raised when
			// Notify is already null from an earlier call.
			try
			{
				Notify.Visible = false;
				Notify.Dispose();
				Notify = null;
			} catch
			{
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void showMenuItem_Click(object sender, EventArgs e)
		{
			Visible = true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Notify_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a left click shows the form; the right click is left to the tray icon's
			// ContextMenuStrip.
			if (e.Button == MouseButtons.Left)
			{
				Visible = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void hideToTray_Click(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// Hides the form without closing it, so the tray icon is the way back.
			Visible = false;

		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void returnToCallButton_Click(object sender, EventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// Does nothing while the call view is expanded.
			if (isCallViewExpanded)
			{
				return;
			}

			ShowCallsPanel(false);
			showHideReturnToCall();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void titleBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (isAnimating)
			{
				animationStep = 0;
				animationTimer.Start();
				return;
			}
			// Dragging starts only when no animation is running. It records the form's location
			// and the cursor's screen position as the origin for MouseMove.
			FormState.IsDragging = true;
			FormState.FormStartLocation = new Point(Location.X, Location.Y);
			FormState.MouseStartLocation = new Point(Cursor.Position.X, Cursor.Position.Y);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void titleBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (!FormState.IsDragging)
			{
				return;
			}
			Point mouseCurScreenLocation;
			Point curScreenLocation = Cursor.Position;
			mouseCurScreenLocation = new Point(curScreenLocation.X, Cursor.Position.Y);
			// The form moves by the cursor's offset from its start position. Example: a form
			// starting at (100,50) with the mouse starting at (300,60) and the cursor now at
			// (320,90) ends up at (120,80).
			Location = new Point(FormState.FormStartLocation.X + mouseCurScreenLocation.X - FormState.MouseStartLocation.X, FormState.FormStartLocation.Y + mouseCurScreenLocation.Y - FormState.MouseStartLocation.Y);

		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void titleBar_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears the drag flag unconditionally, even during an animation.
			FormState.IsDragging = false;
		}
	}
}
