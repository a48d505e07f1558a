/*
 * Reacts to account status changes by reading AppCore.LoginStatus rather than the passed account
 * data. On success it marks the app as logged in, shows the main window and runs the post-login
 * setup once. On unauthorized, unavailable or any unlisted status it cancels a pending login,
 * treats a drop from a logged-in state as connection loss, closes the wait form and refreshes a
 * page. A trying status is ignored. Post-login setup sends the instance id, ranks the codecs,
 * shows the main page, and loads the profile, menus, watchdog, stored engine data and the first
 * contacts page.
 */
using System;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.App.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.GarsaRo.Common;

namespace RennoZa.GarsaRo
{
	/// <summary>
	/// Member functions and state variables related to IAppStatus interface
	/// </summary>
	internal partial class MainForm
	{



		#region IAppStatus
		/// <summary>
		/// The core's status form is this form itself.
		/// </summary>
		System.Windows.Forms.Form IViewAppStatus.TheStatusForm
		{
			get { return this; }
		}

		
		/// <summary>
		/// The accData argument is forwarded, but AppStatusAction decides only on
		/// AppCore.LoginStatus.
		/// </summary>
		void RennoZa.App.Interfaces.IViewAppStatus.AppStatusChanged(IAppAccInfo accData)
		{
			AppStatusAction(accData);
		}	

		#region appstatuschanged
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AppStatusAction(IAppAccInfo theAccState)
		{
			CommonLogger.Debug("MainForm.IAppStatus, AppStatusAction(IAppAccInfo): current login status: " + AppCore.LoginStatus, null);
			switch (AppCore.LoginStatus)
			{
				case pjsip_status_code.PJSIP_SC_OK:
					{
						// The IsLoggedIn guard turns repeated OK notifications into no-ops, so the
						// post-login actions run once until the flag is reset. The flag is set
						// before logoutMenuItem.Enabled reads it, so the logout item becomes
						// enabled.
						if (AppState.IsLoggedIn == false)
						{
							EnableLoggedInMenu(true);

							AppState.IsLoggedIn = true;
							AppState.LoginRequested = false;
							logoutMenuItem.Enabled = AppState.IsLoggedIn;
							ShowHideMainView(true);
							DoPostLoginActions();
						}
						break;
					}
				case pjsip_status_code.PJSIP_SC_UNAUTHORIZED:
				case pjsip_status_code.PJSIP_SC_SERVICE_UNAVAILABLE:
					{
						// Only an outstanding login request is cancelled. The account switch,
						// profile reload and conditions flags are reset with it, so the next
						// attempt starts with conditions in the lcsNot state.
						if (AppState.LoginRequested)
						{
							AppState.LoginRequested = false;
							AppState.AccountSwitchRequested = false;
							AppState.ProfileReloadRequested = false;
							AppState.LoginConditionsState = LoginCnditionsStates.lcsNot;
							AppState.LoginConditionsAccepted = false;
						}
						// A failure counts as connection loss only after a successful login and
						// outside a deliberate logout, so an expected drop during logout does not
						// trigger HandleConnectionLost.
						if (AppState.IsLoggedIn && !AppState.IsLoggingOut)
						{
							AppState.ConnectionLost = true;
							HandleConnectionLost();
						}
						if (waitForm != null)
						{
							waitForm.CloseWaitForm();
						}
						navigationManager.Pages.RefreshPage(11);
						break;
					}
				// Trying is only progress, so no state changes and any wait form stays open.
				case pjsip_status_code.PJSIP_SC_TRYING:
					{
						break;
					}
				// Repeats the failure branch, so any status not listed above is handled as a
				// failed or lost login.
				default:
					{
						CommonLogger.Debug("MainForm.IAppStatus, AppStatusAction(IAppAccInfo): LoginStatus unhandeled ", null);
						if (AppState.LoginRequested)
						{
							AppState.LoginRequested = false;
							AppState.AccountSwitchRequested = false;
							AppState.ProfileReloadRequested = false;
							AppState.LoginConditionsState = LoginCnditionsStates.lcsNot;
							AppState.LoginConditionsAccepted = false;
						}
						if (AppState.IsLoggedIn && !AppState.IsLoggingOut)
						{
							AppState.ConnectionLost = true;
							HandleConnectionLost();
						}
						if (waitForm != null)
						{
							waitForm.CloseWaitForm();
						}
						navigationManager.Pages.RefreshPage(11);
						break;
					}
			}

			CommonLogger.Debug("MainForm.IAppStatus, AppStatusAction(IAppAccInfo): finished", null);
		}
		#endregion

		#region post login and show
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DoPostLoginActions()
		{
			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): called", null);

			// Start sending INFO Messages
			// Make sure that we select the first username as the account.
			AppCore.setDtmfType(1);
			// Sends the app instance id in an INFO message from the first configured username
			// (index 0).
			AppCore.sendINFO("app_instance_id:" + appInstanceId,
				0, -1, AppCore.getUsername(0));

			AppState.PostLoginDone = true;

			var audioCodecs = AppCore.AppConf.GetAudioCodecs();
			// Codec names are upper-cased before matching, so matching ignores case. For example,
			// "opus/48000" becomes "OPUS/48000" and gets 128. G729 gets 96, AMR gets 64, and every
			// other codec gets 0, which ranks it last.
			for (int i = 0; i < audioCodecs.Count; i++)
			{
				if (audioCodecs[i].Name.ToUpper().Contains("OPUS"))
					AppCore.AppConf.SetAudioCodecPriority(audioCodecs[i].Name, 128);
				else if (audioCodecs[i].Name.ToUpper().Contains("G729"))
					AppCore.AppConf.SetAudioCodecPriority(audioCodecs[i].Name, 96);
				else if (audioCodecs[i].Name.ToUpper().Contains("AMR"))
					AppCore.AppConf.SetAudioCodecPriority(audioCodecs[i].Name, 64);
				else
					AppCore.AppConf.SetAudioCodecPriority(audioCodecs[i].Name, 0);
			}
			// set video codecs priority
			var videoCodecs = AppCore.AppConf.GetVideoCodecs();
			// VP8 ranks above H264, and all other video codecs get priority 0.
			for (int i = 0; i < videoCodecs.Count; i++)
			{
				if (videoCodecs[i].Name.ToUpper().Contains("VP8"))
					AppCore.AppConf.SetVidCodecPriority(videoCodecs[i].Name, 128);
				else if (videoCodecs[i].Name.ToUpper().Contains("H264"))
					AppCore.AppConf.SetVidCodecPriority(videoCodecs[i].Name, 64);
				else
					AppCore.AppConf.SetVidCodecPriority(videoCodecs[i].Name, 0);
			}

			// Set the gui to show the main form
			ShowMainPage();
			if (waitForm != null)
			{
				waitForm.CloseWaitForm();
			}
			navigationManager.Pages.RefreshPage(11);

			// read the user's profile
			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): webApiGetProfile() calling", null);
			WebApiGetProfile();

			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): updateTopMenu() calling", null);
			UpdateTopMenu();

			// BUGZ#602: start the watchdog timer.
			CommonLogger.Debug("MainForm, MainFormReinitialize(): StartWatchdogTimer() starting", null);
			StartWatchdogTimer();

			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): reading engines data", null);
			callHistoryEngine.readFromDataBase();
			messagesEngine.readFromDataBase();
			voicemailEngine.readFromDataBase();

			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): ReadContactFromWebAPI(\"0\") calling", null);
			// The page index is reset before page "0" is requested, so contact paging restarts
			// from the first page.
			contactsPageIndex = 0;
			ReadContactFromWebAPI("0");
			CommonLogger.Debug("MainForm.IAppStatus, postLogin(): finished", null);
		}
        #endregion
        #region show
		private void myHideForm()
        {
            // If called off the UI thread, it re-invokes itself on that thread before calling
            // Activate, because the form may only be touched from its own thread.
            if (InvokeRequired)
            {
                Invoke(new Action(myHideForm));
                return;
            }
			Activate();
        }

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowHideMainView(bool showMine)
		{
			CommonLogger.Debug("MainForm.IAppStatus, showMainForm(bool showMine): called with: " + showMine, null);

			if (showMine)
			{
				// MainViewState.IsShown makes repeated show calls no-ops. A minimized window is
				// restored first so that it appears at normal size.
				if (!MainViewState.IsShown)
				{
					if (WindowState == FormWindowState.Minimized)
					{
						
						WindowState = FormWindowState.Normal;
					}
					
					ShowInTaskbar = true;
					Opacity = 100;
					Show();
					MainViewState.IsShown = true;
				}
			}
			else
			{
				if (MainViewState.IsShown)
				{
					// Hiding also drops the taskbar entry and sets opacity to 0, and the flag is
					// cleared so the next show call takes effect.
					ShowInTaskbar = false;
					Hide();
					Opacity = 0;
					MainViewState.IsShown = false;
				}
			}
			CommonLogger.Debug("MainForm.IAppStatus, showMainForm(bool showMine): finished", null);
		}
		#endregion
		#endregion
    }
}
