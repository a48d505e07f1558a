/*
 * Most methods here build a web API request with the current username (passed twice) and the value
 * from getData(0), register result handlers on it, and queue it on a new WebSynch; the replies
 * come back through the on...Result methods, which update stored user data, chat views or the
 * balance display. Login is a chain: loginWithCredentials keeps the entered values in fields,
 * onLoginResult uses them with the authorize reply to configure AppCenterInstance and save
 * settings, then startLoginThread runs performLogin on the UI thread. Registration results and the
 * server destination list are handled alongside, and downloaded chat attachments are pushed to
 * every chat view through ChatMessageUpdated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa;
using RennoZa.Common;
using RennoZa.Common.App;
using RennoZa.Common.Interfaces;
using RennoZa.Connections;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Chat;
using RennoZa.GarsaRo;
using RennoZa.Chat;
using System.Text.RegularExpressions;

namespace RennoZa.GarsaRo
{
    using Softphone;
	internal partial class MainForm: //Form_Main
		DevExpress.XtraBars.Ribbon.RibbonForm,
		//
		RennoZa.App.Interfaces.IViewConnectVideo,
		RennoZa.App.Interfaces.IViewChatMessage,
		RennoZa.Common.Interfaces.IPlaceholder,
		//
		RennoZa.App.Interfaces.IViewCallState,
		RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient,
		RennoZa.App.Interfaces.IViewCloseAppNotify,
		RennoZa.App.Interfaces.IViewAppStatus,
		RennoZa.GarsaRo.Common.IWindowCenterer,
		RennoZa.Common.Interfaces.IGlobalAccess,
		RennoZa.App.Interfaces.IViewContact,
		RennoZa.App.Interfaces.IViewPresence,
		RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess,
		RennoZa.App.Interfaces.IViewOtherNotifications,
		RennoZa.App.Interfaces.IViewHistory,
		RennoZa.App.Interfaces.IViewAccountBalance
	{
		//
		// webApi Async calls
		//
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void downloadFileWebApi(string cidKey, RennoZa.Common.Chat.ChatMessage cmd, bool useCache)
		{
			// The message Id is recorded in tempFilesDownloading before the request is queued, so
			// repeat calls for the same message return here while the Id stays in the set.
			if (tempFilesDownloading.Contains(cmd.Id))
			{
				return;
			}
			tempFilesDownloading.Add(cmd.Id);
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			// The status is set and shown before the request is queued, so the message reads as
			// downloading while the reply is pending.
			cmd.Status = "Downloading";
			AppCenterInstance.ChatMessageShowSending(cmd);
			// The two trailing zeros take the places where downloadImageWebApi passes ms and
			// thumbSize. useCache is passed through unchanged, while the image path always sends
			// false.
			RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload sDrequest =
				new RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload(
					AppCenterInstance.getUsername(0),
					AppCenterInstance.getUsername(0),
					AppCenterInstance.getData(0),
					cmd,
					cmd.AttID,
					cidKey,
					useCache,
					0,
					0);
				// Only the internal handler _handleDownloadFile is registered, with no outer
				// delegate and no sender control.
				sDrequest.setResultHandlers(
				new Action<RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload>(_handleDownloadFile),
				this, null, null);
			webSynch.addRequest(sDrequest);
		}

		/// <summary>
		/// Fans one changed message out to the chat engine, then the main call view, then each open
		/// chat form in list order, so all of them show the same state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChatMessageUpdated(RennoZa.Common.Chat.ChatMessage cmdp)
		{
			chatEngine.ChatMessageUpdated(cmdp);
			mainCallView.ChatMessageUpdated(cmdp);
			//
			for (int i = 0; i < chatForms.Count; i++)
				chatForms[i].ChatMessageUpdated(cmdp);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onDownloadImageResult(RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload webSynchPCDrequest)
		{
			// A reply is used only on code 200 with a message attached. Any other reply is dropped
			// and leaves the message as it was.
			if (webSynchPCDrequest.ResCode == 200 &&
				webSynchPCDrequest.GetMessage() != null)
			{
				// The downloaded file path becomes the thumbnail path. The engine item is added or
				// updated and its view refreshed before the fan-out, and the fan-out calls
				// chatEngine.ChatMessageUpdated a second time.
				webSynchPCDrequest.GetMessage().PathThumb = webSynchPCDrequest.PathToFile();
				chatEngine.itemAddOrUpdate(webSynchPCDrequest.GetMessage());
				chatEngine.Ed.updateThisView();
				ChatMessageUpdated(webSynchPCDrequest.GetMessage());
			}
		}
		/// <summary>
		/// Unlike downloadFileWebApi, this method does no duplicate check and sets no status, and
		/// it always asks for an uncached file using the given ms and thumbSize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void downloadImageWebApi(string cidKey, RennoZa.Common.Chat.ChatMessage cmd, int ms, int thumbSize)
		{
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload webSynchPCDrequest =
				new RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload(
					AppCenterInstance.getUsername(0), AppCenterInstance.getUsername(0),
					AppCenterInstance.getData(0), cmd, cmd.AttID, cidKey, false, ms, thumbSize
				);
			webSynchPCDrequest.setResultHandlers(
				new Action<RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload>(onDownloadImageResult),
				this, null, null
				);
			webSynch.addRequest(webSynchPCDrequest);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void onChangePasswordResult(RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword webSynchSetDeviceTokenMessage)
		{
			// The stored password changes only on code 200. It is written to userData and then
			// persisted, and on any other code the old value stays.
			if (webSynchSetDeviceTokenMessage.ResCode == 200)
			{
				AppCenterInstance.userData.AppPassword = webSynchSetDeviceTokenMessage.GetNewPassword();
				AppCenterInstance.UpdateUserDbData(AppCenterInstance.userData);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void changePassword(string oldPassword, System.Action<RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword> outerDelegate, Control senderControl)
		{
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			// The currently stored AppPassword is passed before the oldPassword argument.
			RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword webSynchSetDeviceTokenMessage =
				new RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword(
					AppCenterInstance.getUsername(0), AppCenterInstance.getUsername(0), AppCenterInstance.getData(0),
					AppCenterInstance.userData.AppPassword, oldPassword
				);
			// Both the internal handler and the caller's delegate are registered, so the stored
			// password is updated and the caller still gets the reply together with its control.
			webSynchSetDeviceTokenMessage.setResultHandlers(
				new Action<RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword>(onChangePasswordResult),
				this, outerDelegate, senderControl
			);
			webSynch.addRequest(webSynchSetDeviceTokenMessage);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void sendFeedback(string message, System.Action<RennoZa.DraneVex.WebApiClient.WebApiDataFeedback> outerDelegate, Control senderControl)
		{
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			RennoZa.DraneVex.WebApiClient.WebApiDataFeedback webSynchSendFeedbackMessage =
				new RennoZa.DraneVex.WebApiClient.WebApiDataFeedback(
					AppCenterInstance.getUsername(0), AppCenterInstance.getUsername(0), AppCenterInstance.getData(0), message
				);
			// No internal handler is set, so the reply reaches only the caller's delegate.
			webSynchSendFeedbackMessage.setResultHandlers(
				null,
				this, outerDelegate, senderControl
			);
			webSynch.addRequest(webSynchSendFeedbackMessage);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void searchContacts(string queryText, System.Action<RennoZa.DraneVex.WebApi.WebApiSearch> outerDelegate, Control senderControl)
		{
			//
			// phone-number, e-mail or query
			//
			bool isDone = false;
			string searchType = "";
			queryText = queryText.Replace(" ", "");
			queryText = queryText.Replace("-", "");
			queryText = SyraTia.PhoneNumberHelper.normalizePhoneNumber(queryText);
			// A phone search needs more than two digits and a first digit from 1 to 9. For
			// example, a normalized "5551234" is sent as "pn", while "07" or "12" are not.
			if (queryText.Length > 2 && Regex.IsMatch(queryText, "^[1-9][0-9]*$"))
			{
				isDone = true;
				searchType = "pn";
			}
			if (!isDone && Regex.IsMatch(queryText, @"^[_A-Za-z0-9-\+]+(\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\.[A-Za-z0-9]+)*(\.[A-Za-z]{2,})$"))
			{
				searchType = "em";
				isDone = true;
			}
			if (!isDone)
			{
				// Anything that is neither a phone number nor an e-mail address is sent as a
				// general query "q".
				searchType = "q";
			}
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			RennoZa.DraneVex.WebApi.WebApiSearch webSynchContactsMessage =
				new RennoZa.DraneVex.WebApi.WebApiSearch(
					AppCenterInstance.getUsername(0), AppCenterInstance.getUsername(0), AppCenterInstance.getData(0), searchType, queryText
				);
			// Both the internal handler and the second argument are null here, so the results go
			// only to the caller's delegate and control.
			webSynchContactsMessage.setResultHandlers(
				null,
				null, outerDelegate, senderControl
			);
			webSynch.addRequest(webSynchContactsMessage);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void onBalanceResult(RennoZa.DraneVex.WebApiClient.WebApiDataGetBalance webSynchSetUserAccountBalanceMessage)
		{
			if (webSynchSetUserAccountBalanceMessage.ResCode == 200)
			{
				// The balance is formatted with the invariant culture, so for a numeric value the
				// decimal separator is always a dot. If getJson() returns null, the action
				// receives null.
				accountBalanceChangedAction(webSynchSetUserAccountBalanceMessage.getJson()?.bv.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void getBalance()
		{
			RennoZa.DraneVex.WebApiClient.WebSynch webSynch = new RennoZa.DraneVex.WebApiClient.WebSynch();
			RennoZa.DraneVex.WebApiClient.WebApiDataGetBalance webSynchSetUserAccountBalanceMessage =
				new RennoZa.DraneVex.WebApiClient.WebApiDataGetBalance(
					AppCenterInstance.getUsername(0), AppCenterInstance.getUsername(0), AppCenterInstance.getData(0)
				);
			// onBalanceResult is the only consumer of the reply, and it does nothing unless the
			// code is 200.
			webSynchSetUserAccountBalanceMessage.setResultHandlers(
				new System.Action<RennoZa.DraneVex.WebApiClient.WebApiDataGetBalance>(onBalanceResult),
				this, null, null
			);
			webSynch.addRequest(webSynchSetUserAccountBalanceMessage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void closeMainForm()
		{
			Close();
		}
		/// <summary>
		/// The close-notify interface gets this form itself as its status form.
		/// </summary>
		System.Windows.Forms.Form
		RennoZa.App.Interfaces.IViewCloseAppNotify.TheStatusForm
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AppCloseNotify()
		{
			// A close notification closes the main form directly.
			closeMainForm();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void updateServerDestinations()
		{

			// Calls from other threads are re-run on the UI thread with a blocking Invoke, and the
			// off-thread call then returns without touching the list.
			if (InvokeRequired)
			{
				this.Invoke(
					(MethodInvoker)updateServerDestinations);
				return;
			}

			// The destination list is cleared first, so a null serverList leaves it empty.
			AppCenterInstance.clearDest(0);
			if (serverList != null)
			{
				foreach (BOneServer bOneServer in serverList)
				{
					// A server is added only when both dns and prefix are non-empty. The prefix is
					// only checked and is never passed on.
					if (!string.IsNullOrEmpty(bOneServer.dns) &&
						!string.IsNullOrEmpty(bOneServer.prefix))
					{
						AppCenterInstance.addDest(bOneServer.dns, "");
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void onRegisterUserResult(RennoZa.DraneVex.WebApiClient.WebApiDataAddLocal registerUserAsyncRes)
		{
			// The progress entry and the RegistrationRunning flag are reset before the waitForm
			// check, so they are cleared even when no wait form exists.
			RennoZa.Forms.ManagerProgress.Instance.End(21);
			appState.RegistrationRunning = false;

			if (waitForm == null)
			{
				return;
			}

			// Code 201 shows the confirmation only when a login was requested, and otherwise does
			// nothing more. Every other code is shown as a registration error with that code.
			if (registerUserAsyncRes.ResCode == 201)
			{

				//
				// user logged in
				//
				if (appState.LoginRequested)
				{
					waitForm.ShowRegistrationConfirm();
					return;
				}
			}
			else
				waitForm.ShowRegistrationError(registerUserAsyncRes.ResCode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void registerUserFromLogin(string username, string password, string token)
		{
			// This form and onRegisterUserResult are given to registerUser as the reply target.
			registerUser(username, password, token,
				new Action<RennoZa.DraneVex.WebApiClient.WebApiDataAddLocal>(onRegisterUserResult), this
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void onLoginResult(PhoneDesktop.WebApi.WebApiDataAuthorize webSynchLoginMessage)
		{
			// A non-200 code or a missing authorize result both count as failure: the login
			// request is dropped, the state is set to error, and the wait form is told before the
			// reply code is shown.
			if (webSynchLoginMessage.ResCode != 200 ||
				webSynchLoginMessage.GetAuthorizeResult() == null
				)
			{
				appState.LoginRequested = false;
				appState.LoginConditionsState = RennoZa.GarsaRo.Common.LoginCnditionsStates.lcsError;
				if (waitForm != null)
				{
					waitForm.LoginFailed();
				}
				RennoZa.Forms.ManagerProgress.Instance.End(21);
				//
				if (waitForm != null)
					waitForm.ShowLoginError(webSynchLoginMessage.ResCode);
			}
			else
			{
				RennoZa.DraneVex.WebApiClient.CTauthorize authorize = webSynchLoginMessage.GetAuthorizeResult();
				// An authorize result with an empty l field is also rejected, and is reported with
				// the fixed code 406 instead of the reply's code.
				if (string.IsNullOrEmpty(authorize.l))
				{
					appState.LoginRequested = false;
					appState.LoginConditionsState = RennoZa.GarsaRo.Common.LoginCnditionsStates.lcsError;
					if (waitForm != null)
					{
						waitForm.LoginFailed();
					}
					RennoZa.Forms.ManagerProgress.Instance.End(21);
					//
					if (waitForm != null)
						waitForm.ShowLoginError(406);
					return;
				}
				//
				AppCenterInstance.AllocateTempAccount();
				//
				AppCenterInstance.setAppUser(loginUserName);
				// The user, password and display name come from the fields stored by
				// loginWithCredentials, not from the reply. Only l and p are taken from authorize.
				AppCenterInstance.setAppPassword(loginPassword);
				AppCenterInstance.setDisplayName(loginUserName);
				AppCenterInstance.setRealm("*");
				AppCenterInstance.setScheme("digest");
				AppCenterInstance.setUsername(authorize.l);
				AppCenterInstance.setAppFolder(System.Windows.Forms.Application.StartupPath);
				AppCenterInstance.setDomain(getRegDomain(authorize.l));
				// The user id is the encrypted login name. It names the per-user data folder under
				// mainDataFolder and is also the value stored for auto-login.
				string userId = RennoZa.LanmeniaII.Common.StringCipher.EncryptPath(loginUserName, "PATH_CIPHER_KEY");
				AppCenterInstance.setUserID(userId);
				AppCenterInstance.setDataFolder(
					System.IO.Path.Combine(AppCenterInstance.mainDataFolder, userId)
					);
				AppCenterInstance.setDomainPort("0");
				// The RFC 5626 instance id is the formatted MD5 of "l:user-agent", so it stays the
				// same for the same account on the same client build.
				string deviceStr = authorize.l + ":" + RennoZa.DraneVex.WebApiClient.WebApiDataBase.headerUserAgentShort;
				string rfc5626InstanceId = RennoZa.DraneVex.WebApiClient.WebApiDataBase.getMd5HashFormated(deviceStr);
				AppCenterInstance.setRfc5626InstanceId(rfc5626InstanceId);
				AppCenterInstance.setAuthorization(authorize.l);
				// This value is what getData(0) later returns to every request built in this file.
				AppCenterInstance.setData(authorize.p);
				AppCenterInstance.AppConf.SetVideoFPS(15);
				AppCenterInstance.setSipTransport(RennoZa.Common.Enumerations.EnumTransportType.TLS);
				// STUN uses the same domain that getRegDomain derives from l for registration.
				AppCenterInstance.addSTUN(
					getRegDomain(authorize.l), "", true
				);
				AppCenterInstance.setICE(true);
				//
				if (loginAutoLogin)
				{
					// Auto-login stores the encrypted user id when chosen, and an empty string
					// otherwise.
					AppCenterInstance.AppConf.AutoLogin = userId;
				}
				else
				{
					AppCenterInstance.AppConf.AutoLogin = "";
				}
				//
				if (loginSavePassword)
				{
					AppCenterInstance.setAppPasswordRem(true);
				}
				else
				{
					AppCenterInstance.setAppPasswordRem(false);
				}
				// The settings are saved before the progress entry ends and before the login
				// thread starts.
				AppCenterInstance.AppConf.SaveAppDataLogin();
				RennoZa.Forms.ManagerProgress.Instance.End(21);
				appState.LoginConditionsState = RennoZa.GarsaRo.Common.LoginCnditionsStates.lcsOK;
				//
				startLoginThread();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void loginWithCredentials(string username, string password, bool savePassword, bool AutoLogin)
		{
			// These fields carry the entered values across the asynchronous authorize call to
			// onLoginResult. A second call before the reply arrives overwrites them.
			loginUserName = username;
			loginPassword = password;
			loginSavePassword = savePassword;
			loginAutoLogin = AutoLogin;
			//
			WebApiAuthorize(username, password, "", new Action<PhoneDesktop.WebApi.WebApiDataAuthorize>(onLoginResult));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void startLoginThread()
		{
			// The named thread only starts performLogin, which at once marshals itself back onto
			// the UI thread.
			System.Threading.Thread login_thread = new System.Threading.Thread(this.performLogin);
			login_thread.Name = "THREAD_LOGIN";
			login_thread.Start();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void performLogin()
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks the login thread until the UI thread has run the whole login.
				this.Invoke((MethodInvoker)performLogin);
				return;
			}

			// Both delegates are registered before LoginWebAPI, so they are in place while it
			// runs.
			AppCenterInstance.setAppInstanceDelegate(new System.Action<int>(this.checkAppInstanceID));
			AppCenterInstance.setTypingStateDelegate(new System.Action<string, bool>(this.typingStateChanged));

			int res = AppCenterInstance.LoginWebAPI();

			// Any nonzero result shows a message box, tells the wait form, and ends progress entry
			// 11, not entry 21 as the authorize and registration paths do.
			if (res != 0)
			{
				ShowSkinnedMessageBox(RennoZa.GarsaRo.Properties.Resources.LoginErrorMessage(), RennoZa.GarsaRo.Properties.Resources.ErrorCaption(),
				   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				if (waitForm != null)
				{
					waitForm.LoginFailed();
				}
				RennoZa.Forms.ManagerProgress.Instance.End(11);
			}
		}
	}
}
