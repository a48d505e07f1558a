/*
 * Downloads the file attached to a chat message from the web API's download.ashx endpoint and
 * saves it to a local path. The overridden hooks supply the endpoint URL, Base64 credentials and
 * the query fields (contact login, file id and an optional size), and processResult copies the
 * response stream into the target file. The chat message, the save path and a settable Processed
 * flag stay available to whoever handles the finished download.
 */
using System;

using System.IO;
using System.Text;

using System.Collections.Generic;

using RennoZa.Common.Chat;
using RennoZa.Common.Logger;

using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.GarsaRo.Callpad.Ipc
{
	#region Provides
	/// <summary>
	/// Downloader of file for chat message.
	/// </summary>
	partial class ClassChatMessageFileDownload : WebApiDataBaseDownload<ClassChatMessageFileDownload>
	{
		/// <summary>
		/// Gets or sets string sent as login in query 
		/// </summary>
		protected String _LoginMapContactLogin;
		
		protected String _LoginMapPassword;
		
		private ChatMessage _ChatMessage;
		
		/// <summary>
		/// Gets or sets string id of file to download
		/// </summary>
		protected String _LoginMapMapId;
		
		/// <summary>
		/// Gets or sets string location of file to save downloaded file
		/// </summary>
		protected String _LoginMapMapSrcPathDown;
		
		private Boolean _Processed;
		
		protected int _Width;
		
		protected int _Height;
		
		public ClassChatMessageFileDownload
				(
					String login,
					String llogin,
					String lpwd,
					ChatMessage message,
					String lidMap,
					String lpathDown,
					Boolean processed,
					int width = 0,
					int height = 0
				)
		{
			Login = login;
			_LoginMapContactLogin = llogin;
			_LoginMapPassword = lpwd;
			_ChatMessage = message;
			_LoginMapMapId = lidMap;
			_LoginMapMapSrcPathDown = lpathDown;
			_Width = width;
			_Height = height;
			_Processed = processed;
		}
		
		public ChatMessage Message
		{
			get { return _ChatMessage; }
		}
		
		public String FilePath
		{
			get { return _LoginMapMapSrcPathDown; }
		}
		
		public Boolean Processed
		{
			get { return _Processed; }
			set { _Processed = value; }
		}
		
		#region implementacja wymaganych metod
		
		protected override String getUrl()
		{
			return WebApiDataBase.serwerAddr + "download.ashx";
		}

		protected override String getCreditentials()
		{
			// Builds the Basic-style token from the shared WebApiDataBase user and password:
			// "user:password" is encoded as UTF-8 bytes and then as Base64.
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
		}

		protected override String getData()
		{
			Dictionary<String, String> d = new Dictionary<String, String>();
			
			d.Add("l", _LoginMapContactLogin);
			d.Add("id", _LoginMapMapId);
			// Size is sent only as a pair, so width 100 with height 0 sends neither w nor h.
			if (_Width != 0 && _Height != 0)
			{
				d.Add("w", _Width.ToString());
				d.Add("h", _Height.ToString());
			}
			
			return CreateGeneric(d);
		}

		#region ReceiveResponseStream

		/// <summary>
		/// Copies the response one byte at a time until ReadByte returns -1. File.Create replaces
		/// any existing file at the path. The method returns 200 (HttpStatusCode.OK) on success,
		/// and 0 if opening, reading or writing throws.
		/// </summary>
		protected override int processResult(System.IO.Stream xFileStream)
		{
			Int32 tmpReturnValue = 0;
			
			try
			{
				using (Stream receiveStream = File.Create(_LoginMapMapSrcPathDown))
				{
					for (int value = xFileStream.ReadByte(); value != -1; value = xFileStream.ReadByte())
					{
						receiveStream.WriteByte((byte)value);
					}

				}
				tmpReturnValue = (int)System.Net.HttpStatusCode.OK;
			}
			catch (Exception ee)
			{
				CommonLogger.Warn("WebApiDataAuthorize, ProcessRequest: error: ", ee);
				tmpReturnValue = 0;
			}
			
			return tmpReturnValue;
		}
		#endregion
		#endregion
	}

	#endregion
}
