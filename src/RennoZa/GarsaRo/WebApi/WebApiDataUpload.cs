/*
 * Describes one file upload to a web API together with the chat message it belongs to. The
 * constructor captures the login, the user details, the recipient and the file path. The overrides
 * then supply the endpoint, the file to send and the form fields, and they judge the response
 * body. An accepted body is kept and exposed through ResLine.
 */
using System;
using System.Collections.Generic;

using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using RennoZa.Common.Chat;
using RennoZa.Common.JsonclassesWebApi;


namespace RennoZa.GarsaRo.WebApi
{
    /// <summary>
    /// WebApiDataUpload for sending files
    /// </summary>
    public class WebApiDataUpload : WebApiDataBaseSendFile<WebApiDataUpload>
    {
        protected string userName;
        protected string userPassword;
        protected string recipent;
        private string fileName;
        private ChatMessage message;
        /// <summary>
        /// Starts empty, so ResLine reads "" until a response body is accepted.
        /// </summary>
        string resLine = "";

        #region WebApiDataUpload

        /// <summary>
        /// Internal, so only code in the same assembly can create uploads.
        /// </summary>
        internal WebApiDataUpload(string Login, string userName, string userPassword, ChatMessage message, string recipent, string fileName)
        {
            this.Login = Login;
            this.userName = userName;
            this.userPassword = userPassword;
            this.message = message;
            this.recipent = recipent;
            this.fileName = fileName;
        }
        public string FileName
        {
            get
            {
                return this.fileName;
            } 
        }

        public ChatMessage Message
        {
            get
            {
                return message;
            }
        }

        public string ResLine
        {
            get
            {
                return resLine;
            }
        }

        #endregion

        #region Upload File methods

        protected override string getUrl()
        {
            // No separator is inserted, so serwerAddr must already end where "upload.ashx" should
            // follow.
            return WebApiDataBase.serwerAddr + "upload.ashx";
        }

        protected override string getFile()
        {
            return fileName;
        }

        protected override string getData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("l", userName);
            data.Add("r", recipent);

            // CreateGeneric encodes the user name under "l" and the recipient under "r".
            return CreateGeneric(data);
        }

        protected override int processResult(string resultBody)
        {
            const Int32 msgid_length = 7;

            // A null body would throw here. A body such as "abc" (length 3) returns 0 and leaves
            // resLine unchanged, while any body of seven or more characters is stored and yields
            // 200.
            if (resultBody.Length >= msgid_length)
            {
                resLine = resultBody;
                return 200;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
