/*
 * Startup and environment handling for the main window. It probes network connectivity into the
 * shared appState and refreshes the view, and logs the user out when the machine suspends. It
 * registers the form as the listener for each kind of application event it implements. It also
 * measures the window frame, fixes panel width limits in windowSizes, and builds the call popup
 * manager. The sizes are recorded before the right panel is hidden.
 */
using System;
using System.Windows.Forms;
using RennoZa.Common.Interfaces;
using RennoZa.Common.ControlHelper;
using RennoZa.Common;
using RennoZa.Common.Logger;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.DataTypes;
using RennoZa.App;
using RennoZa.Common.Interfaces.XmppChat;
using RennoZa.App.Interfaces;
using RennoZa.GarsaRo.Common;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTab;
using RennoZa.Common.GlobalAccess;
using CallPopUps;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using RennoZa.App.DataTypes;
namespace RennoZa.GarsaRo {
    using Softphone;
	internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance {
		/// <summary>
		/// Check connection and applies result for gui
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CheckInternetConnection(bool b = false) {
			CommonLogger.Debug("MainForm, CheckConnection: starting with: " + b, null);
			// Both the probe result and the connectivity flag must be true to count as online; the
			// bool parameter is only logged and does not change the check.
			ConnectionCheckData data = AppCenterInstance.checkInterface(0);
			CommonLogger.Debug("MainForm, CheckConnection: appCe.checkInterface() finished", null);
			if (!data.Success || !data.HasConnection) {
				CommonLogger.Debug("MainForm, CheckConnection: no connection section: data.Success:" +
				                   data.Success + " data.HasConnection:" + data.HasConnection, null);
				// Offline state clears NetworkInfo to 0 so no stale interface value from an
				// earlier online check is kept.
				appState.InternetUnavailable = true;
				appState.NetworkInfo = 0;
			} else {
				CommonLogger.Debug("MainForm, CheckConnection: connection section: data.Interface:" + data.Interface, null);
				appState.InternetUnavailable = false;
				appState.NetworkInfo = data.Interface;
			}
			CommonLogger.Debug("MainForm, CheckConnection: calling UpdateNoInternet()", null);
			// Called in both branches, after appState is written, so the view refreshes from the
			// values just stored.
			UpdateInternetState();
			CommonLogger.Debug("MainForm, CheckConnection: finishing ", null);
		}
		/// <summary>
		/// powers the mode changed.
		/// </summary>
		/// <param name="b">Sender.</param>
		/// <param name="c">E.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PowerModeChanged(object b, PowerModeChangedEventArgs c) {
			CommonLogger.Debug("MainForm, powerModeChanged(): starting with: " + c.Mode.ToString() + " " + DateTime.Now.ToString(), null);
			switch (c.Mode) {
			case PowerModes.Suspend:
				// Logs out on suspend only when a session exists and no logout is already under
				// way, which avoids starting a second logout.
				if (appState.UserLoggedIn && !appState.IsLoggingOut) {
					CommonLogger.Debug("MainForm, powerModeChanged(): DoLogout() calling", null);
					DoLogout();
				}
				break;
			// Resume and status changes are deliberately ignored; nothing is restored here after
			// wake-up.
			case PowerModes.Resume:
				break;
			case PowerModes.StatusChange:
				break;
			}
			CommonLogger.Debug("MainForm, powerModeChanged(): finished", null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MAOICBOMEMBIEDJOLMILBMMEEAJIHMKLAPHI() {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConnectListenersToAppCenter() {
			CommonLogger.Debug("MainForm, appCe.addAppStatusListener(): starting", null);
			AppCenterInstance.addAppStatusListener(this);
			AppCenterInstance.addCallStateListener(this);
			AppCenterInstance.addConnectVideoListener(this);
			AppCenterInstance.setPresenceListener(this);
			AppCenterInstance.setConnectHistory(this);
			AppCenterInstance.addConnectChatMessageListener(this);
			AppCenterInstance.setConnectBalance(this);
			AppCenterInstance.ContactChangedConnector = this;
			AppCenterInstance.setOtherNotifications(this);
			AppCenterInstance.addAppCloseNotifyListener(this);
			CommonLogger.Debug("MainForm, appCe.addAppStatusListener(): finished", null);
		}
		/// <summary>
		/// Basis Form initialization which takes control of the global size settings
		/// and does the view distribution.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InitializeMainViewAndSizes() {
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): starting", null);
			MAOICBOMEMBIEDJOLMILBMMEEAJIHMKLAPHI();
			// Startup always shows the first tab.
			tabMainPages.SelectedTabPageIndex = 0;
			//
			// get real form window + border dimensions
			//
			windowSizes.FrameWidth = this.Width - this.ClientRectangle.Width;
			// Client width left over after both side panels: 984 - 346 - 346 = 292.
			windowSizes.SpareWidth = this.ClientRectangle.Width - this.pnlLeft.Width - this.pnlRight.Width;
			// Adds the title bar panel height to the frame and caption height, so the window
			// height includes it.
			windowSizes.FrameAndTitleHeight = this.Height - this.ClientRectangle.Height + this.titleBarPanel.Height;
			windowSizes.LeftPanelWidth = 346;
			windowSizes.LeftPanelMinWidth = 302;
			windowSizes.SizesSet = true;
			windowSizes.RightPanelWidth = 346;
			windowSizes.WindowMinHeight = 530;
			windowSizes.RightPanelMinWidth = 250;
			windowSizes.LeftPanelMaxWidth = 302;
			personalData = new CTpresonalData();
			// The manager is created here and given this form as both its global access and its
			// web API source before any popup can be shown.
			popUpFormsManager = new RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager(this);
			popUpFormsManager.SetGlobalAccess(this);
			popUpFormsManager.SetWebApi(this);
			windowSizes.SizesSet = true;
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): ShowHideRightPanel(false) calling", null);
			// Runs only after the sizes above are recorded, since the panel layout depends on
			// them.
			ShowHideRightPanel(false, false);
			CommonLogger.Debug("MainForm, MainViewAndSizeInitialization(): finished", null);
		}
	}
}
