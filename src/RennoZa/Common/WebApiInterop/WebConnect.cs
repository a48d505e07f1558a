using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;

using RennoZa.Common.Logger;
using CmdType = RennoZa.Common.WebApiInterop.WebConnectTypes.CmdType;
using SubmitCmdAsyncMethodImplData = RennoZa.Common.WebApiInterop.WebConnectTypes.SubmitCmdAsyncMethodImplData;

namespace RennoZa.Common.WebApiInterop
{
	/// <summary>
	/// Methods for web-service interop.
	/// Setup Web-service URL & content type.
	/// Call blocking async Submit-commands with user defined callbacks.
	/// </summary>
	public class WebConnect
	{
		private SynchronizationContext _syncContext = null;			// sync context for callbacks
		private string _userName;									// Authentication username
		private string _userPass;									// Authentication password
		private string _authType;									// Auth type : "Basic", "Bearer"
		private bool _useAuth = false;								// Use HTTP authentication
		private WebContentType _contentType = WebContentType.CT_NONE;	// Specify request content type

		/// <summary>
		/// Submit async raw http-request (download, string data)
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		public void DownloadStringAsync(string addr, Action<SubmitStrCmdCompletedEventArgs> reqCompletedAction)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction);
		}

		/// <summary>
		/// Submit async raw http-request (download, string data) with user token
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void DownloadStringAsync(string addr,
										Action<SubmitStrCmdCompletedEventArgs> reqCompletedAction,
										object userToken)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction, userToken);
		}

		/// <summary>
		/// Submit async raw http-request (download, string data) with user token and request headers
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void DownloadStringAsync(string addr,
										Action<SubmitStrCmdCompletedEventArgs> reqCompletedAction,
										object userToken, WebHeaderCollection headers)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction, userToken, headers);
		}

		/// <summary>
		/// Submit async raw http-request (upload, string data)
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="data">string upload data</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void UploadStringAsync(string addr, string data,
									  Action<SubmitStrCmdCompletedEventArgs> reqCompletedAction, object userToken)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_UPLOAD, addr, reqCompletedAction, userToken, null, data);
		}

		/// <summary>
		/// Submit raw http-request (download, byte[] data)
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		public void DownloadDataAsync(string addr,
										Action<SubmitBinCmdCompletedEventArgs> reqCompletedAction)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction);
		}

		/// <summary>
		/// Submit async raw http-request (download, byte[] data) with user token
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void DownloadDataAsync(string addr,
										Action<SubmitBinCmdCompletedEventArgs> reqCompletedAction,
										object userToken)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction, userToken);
		}

		/// <summary>
		/// Submit async raw http-request (download, byte[] data) with user token and request headers
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void DownloadDataAsync(string addr,
										Action<SubmitBinCmdCompletedEventArgs> reqCompletedAction,
										object userToken, WebHeaderCollection headers)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_DOWNLOAD, addr, reqCompletedAction, userToken, headers);
		}

		/// <summary>
		/// Submit async raw http-request (upload, byte[] data)
		/// </summary>
		/// <param name="addr">http request address, cmd query included</param>
		/// <param name="data">byte[] upload data</param>
		/// <param name="reqCompletedAction">request completed callback action</param>
		/// <param name="userToken">user token</param>
		public void UploadDataAsync(string addr, byte[] data,
									Action<SubmitBinCmdCompletedEventArgs> reqCompletedAction, object userToken)
		{
			SubmitCmdAsyncMethodImpl(CmdType.CMD_UPLOAD, addr, reqCompletedAction, userToken, null, data);
		}

		/// <summary>
		/// Http UserName to use for Http Authentication
		/// </summary>
		public string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		/// <summary>
		/// Http Password to use in Http Authentication
		/// </summary>
		public string UserPass
		{
			get { return _userPass; }
			set { _userPass = value; }
		}

		/// <summary>
		/// Type of Authentication to use:
		/// "Basic" - for Basic Authentication
		/// "Bearer" - for Token JWT Authentication
		/// </summary>
		public string AuthType
		{
			get { return _authType; }
			set { _authType = value; }
		}

		/// <summary>
		/// Turn On/Off Http Authentication
		/// </summary>
		public bool UseAuth
		{
			get { return _useAuth; }
			set { _useAuth = value; }
		}

		/// <summary>
		/// Get or set Http request content type
		/// </summary>
		public WebContentType ContentType
		{
			get { return _contentType; }
			set { _contentType = value; }
		}

		/// <summary>
		/// Main async command implementation method (string data)
		/// </summary>
		/// <param name="cmd">command type</param>
		/// <param name="addr">http(s) address string, with command and query params</param>
		/// <param name="cmdCompletedAction">callback action to delegate command completion events</param>
		/// <param name="userToken">user defined object to delegate to callback action</param>
		/// <param name="headers">request headers collection</param>
		/// <param name="upload_data">upload data</param>
		private void SubmitCmdAsyncMethodImpl(CmdType cmd, string addr,
											  Action<SubmitStrCmdCompletedEventArgs> cmdCompletedAction,
											  object userToken = null, WebHeaderCollection headers = null,
											  string upload_data = null)
		{
			// create long living thread to handle possibly blocking submit cmd request
			Thread thUpldQuery = null;
			thUpldQuery = new Thread(new ParameterizedThreadStart(SubmitCmdAsync));
			thUpldQuery.Name = "SUBMIT_CMD_ASYNC_THREAD";

			// verify and set request headers auth-type and auth-data
			if (headers == null)
			{
				headers = new WebHeaderCollection();
			}

			HeadersSetContentType(headers);
			HeadersSetAuth(headers);

			// prepare async cmd data
			SubmitCmdAsyncMethodImplData dataForThread = new SubmitCmdAsyncMethodImplData(cmd, typeof(string), addr, upload_data, headers, userToken, cmdCompletedAction);

			// catch and store caller sync context for future callbacks
			_syncContext = SynchronizationContext.Current;

			// start submit cmd thread
			thUpldQuery.Start(dataForThread);
		}

		/// <summary>
		/// Main async command implementation method (byte[] data)
		/// </summary>
		/// <param name="cmd">command type</param>
		/// <param name="addr">http(s) address string, with command and query params</param>
		/// <param name="cmdCompletedAction">callback action to delegate command completion events</param>
		/// <param name="userToken">user defined object to delegate to callback action</param>
		/// <param name="headers">request headers collection</param>
		/// <param name="upload_data">upload data</param>
		private void SubmitCmdAsyncMethodImpl(CmdType cmd, string addr,
											  Action<SubmitBinCmdCompletedEventArgs> cmdCompletedAction,
											  object userToken = null, WebHeaderCollection headers = null,
											  byte[] upload_data = null)
		{
			// create long living thread to handle possibly blocking submit cmd request
			Thread thUpldQuery = null;
			thUpldQuery = new Thread(new ParameterizedThreadStart(SubmitCmdAsync));
			thUpldQuery.Name = "SUBMIT_CMD_ASYNC_THREAD";

			// verify and set request headers auth-type and auth-data
			if (headers == null)
			{
				headers = new WebHeaderCollection();
			}

			HeadersSetContentType(headers);
			HeadersSetAuth(headers);

			// prepare async cmd data
			SubmitCmdAsyncMethodImplData dataForThread = new SubmitCmdAsyncMethodImplData(cmd, typeof(byte[]), addr, upload_data, headers, userToken, cmdCompletedAction);

			// catch and store caller sync context for future callbacks
			_syncContext = SynchronizationContext.Current;

			// start submit cmd thread
			thUpldQuery.Start(dataForThread);
		}

		/// <summary>
		/// Base async submit cmd, run in separate thread, post event on main thread
		/// </summary>
		/// <param name="data"></param>
		private void SubmitCmdAsync(object data)
		{
			if (_syncContext == null)
			{
				return;
			}

			Monitor.Enter(data);

			// get submit cmd data from object ref
			SubmitCmdAsyncMethodImplData dataObj = (SubmitCmdAsyncMethodImplData)data;
			if (dataObj == null)
			{
				Monitor.Exit(data);
				return;
			}

			// create webclient to cmd interop outgoing server
			WebClient postReqClnt = new WebClient();

			try
			{
				// send upload/download async cmd
				switch (dataObj.CmdType())
				{
					case CmdType.CMD_DOWNLOAD:
						// set request headers
						if (dataObj.Headers() != null && dataObj.Headers().Count > 0)
						{
							postReqClnt.Headers = dataObj.Headers();
						}

						// choose data type to receive
						if (dataObj.PayloadType() == typeof(byte[]))
						{
							dataObj.SetResult(postReqClnt.DownloadData(dataObj.Address()));	// download bin data from server
						}
						else if (dataObj.PayloadType() == typeof(string))
						{
							dataObj.SetResult(postReqClnt.DownloadString(dataObj.Address()));// download string data from server
						}
						break;
					case CmdType.CMD_UPLOAD:
						// set request headers
						if (dataObj.Headers() != null && dataObj.Headers().Count > 0)
						{
							postReqClnt.Headers = dataObj.Headers();
						}

						// choose data type to send
						if (dataObj.PayloadType() == typeof(byte[]))
						{
							dataObj.SetResult(postReqClnt.UploadData(dataObj.Address(), (byte[])dataObj.UploadData()));	// upload bin data to server
						}
						else if (dataObj.PayloadType() == typeof(string))
						{
							dataObj.SetResult(postReqClnt.UploadString(dataObj.Address(), (string)dataObj.UploadData()));// upload string data to server
						}

						break;
					default:
						break;
				}
			}
			catch (WebException ex)
			{
				dataObj.Error = ex;
			}
			catch (Exception ex)
			{
				dataObj.Error = ex;
			}

			// post callback event on main thread
			try
			{
				_syncContext.Send(HandleCompleted, dataObj);
			}
			catch
			{
			}

			Monitor.Exit(data);
		}

		/// <summary>
		/// Handle callback completed event
		/// </summary>
		/// <param name="result">command submit completed result</param>
		private void HandleCompleted(object result)
		{
			try
			{
				// convert submit result to cmd data
				SubmitCmdAsyncMethodImplData dataObj = (SubmitCmdAsyncMethodImplData)result;

				// call user supplied callback method
				if (dataObj.PayloadType() == typeof(byte[]))
				{
					SubmitBinCmdCompletedEventArgs argsBinCmd = new SubmitBinCmdCompletedEventArgs((byte[])dataObj.Result(), dataObj.UserToken(), dataObj.Error);
					((Action<SubmitBinCmdCompletedEventArgs>)dataObj.CbAction()).Invoke(argsBinCmd);
				}
				else if (dataObj.PayloadType() == typeof(string))
				{
					SubmitStrCmdCompletedEventArgs argsStrCmd = new SubmitStrCmdCompletedEventArgs((string)dataObj.Result(), dataObj.UserToken(), dataObj.Error);
					((Action<SubmitStrCmdCompletedEventArgs>)dataObj.CbAction()).Invoke(argsStrCmd);
				}
			}
			catch (Exception)
			{
				return;
			}
		}

		/// <summary>
		/// Verify and set request headers content-type
		/// </summary>
		/// <param name="headers">request headers collection</param>
		public void HeadersSetContentType(WebHeaderCollection headers)
		{
			if (headers == null)
			{
				return;
			}

			string enumStr = null;
			switch(this.ContentType)
			{
				case WebContentType.CT_APP_X_WWW_FORM_URLENCODED:
					enumStr = "application/x-www-form-urlencoded";
					break;
				case WebContentType.CT_APP_JSON:
					enumStr = "application/json";
					break;
			}

			if (ContentType != WebContentType.CT_NONE)
			{
				// set used content type
				headers["Content-Type"] = enumStr;
			}
		}

		/// <summary>
		/// Verify and set request headers if not null
		/// </summary>
		/// <param name="headers">request headers collection</param>
		public void HeadersSetAuth(WebHeaderCollection headers)
		{
			if (headers == null)
			{
				return;
			}

			if (UseAuth == false)
			{
				return;
			}

			// convert login:pass to base64 and set Authentication header
			string svrcred = this.UserName + ":" + this.UserPass;
			svrcred = Convert.ToBase64String(Encoding.Default.GetBytes(svrcred));
			svrcred = this.AuthType + " " + svrcred;
			headers["Authorization"] = svrcred;
		}
	}


}
