/*
 * Builds a request to the server's remove.ashx handler. The call is authenticated with the shared
 * WebApiDataBase account, and its body carries only the user's login and password.
 */
using Newtonsoft.Json;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;

using System;
using System.Collections.Generic;
using System.Text;

namespace WebApiRequests
{
    class WebApiDataRemove : WebApiDataBaseString<WebApiDataRemove>
    {
        protected string userLogin;
        protected string userPassword;
        protected string number;

        /// <summary>
        /// login goes to the base class's Login, while userLogin and userPassword are sent by
        /// getData as the l and p fields.
        /// </summary>
        public WebApiDataRemove(string login, string userLogin, string userPassword)
        {
            Login = login;
            this.userLogin = userLogin;
            this.userPassword = userPassword;
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "remove.ashx";
        }

        protected override string getCreditentials()
        {
            // The header is built from the shared account only; the per-user values never appear
            // in it.
            return Convert.ToBase64String(
              Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password))
            );
        }

        protected override string getData()
        {
            Dictionary<string, string> r = new Dictionary<string, string>();
            r.Add("l", userLogin);
            r.Add("p", userPassword);
            return CreateGeneric(r);
        }

        protected override int processResult(string result)
        {
            // The response body is not read, so any result counts as success and returns 200.
            try
            {
                return 200;
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("WebApiDataAddLocal, ProcessRequest: error: ", ex);
                return 0;
            }
        }
    }
}
