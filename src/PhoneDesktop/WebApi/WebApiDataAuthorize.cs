/*
 * Builds an authorization request for one user and keeps the parsed reply. The overrides supply
 * the address, a credentials string and a payload. processResult turns the reply text into a
 * CTauthorize that AuthorizeResult exposes.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using log4net;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.AmplayerRunnerClient;
using RennoZa.Common.ServerConfigFile;
using RennoZa.Contacts;


namespace PhoneDesktop.WebApi
{
    partial class WebApiDataAuthorize : WebApiDataBaseString<WebApiDataAuthorize>
    {
        private CTauthorize authorizeResult = null;

        protected string userName;
        protected string userPassword;

        public WebApiDataAuthorize(string login, string userName, string userPassword)
        {
            Login = login;
            this.userName = userName;
            this.userPassword = userPassword;
        }

        public CTauthorize AuthorizeResult
        {
            get { return authorizeResult; }
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "authorize.ashx";
        }

        /// <summary>
        /// Encodes "user:password" from the shared WebApiDataBase fields, not the constructor's
        /// user, as UTF-8 Base64.
        /// </summary>
        protected override string getCreditentials()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        /// <summary>
        /// The constructor's user name and password travel in the payload under the keys "un" and
        /// "up".
        /// </summary>
        protected override string getData()
        {
            Dictionary<string, string> inputData = new Dictionary<string, string>();
            inputData.Add("un", userName);
            inputData.Add("up", userPassword);
            return CreateGeneric(inputData);
        }

        /// <summary>
        /// Returns 200 when the JSON parses and 0 on any exception. A failed parse leaves
        /// authorizeResult unchanged, which is null if nothing parsed before.
        /// </summary>
        protected override int processResult(string result)
        {
            try
            {
                authorizeResult = JsonConvert.DeserializeObject<CTauthorize>(result);
                return 200;
            }
            catch (Exception e)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("WebApiDataAuthorize, ProcessRequest: error: ", e);
                return 0;
            }
        }
    }
}
