/*
 * Builds a registration request for the server's register.ashx endpoint. The constructor's account
 * values become form parameters alongside the shared OS value. The request authenticates with the
 * shared WebApiDataBase user and password rather than the account being registered. The overrides
 * supply the URL, credentials and body to the WebApiDataBaseString base.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Net;
using Newtonsoft.Json;

using RennoZa.Common.Logger;

namespace RennoZa.DraneVex.WebApiClient
{
    class WebApiDataAddLocal : WebApiDataBaseString<WebApiDataAddLocal>
    {
        protected string login;
        protected string pass;
        protected string sig;

        /// <summary>
        /// Login receives l, while the lowercase login field receives u, and only the field is
        /// sent, as "un".
        /// </summary>
        public WebApiDataAddLocal(string l, string u, string p, string sig) {
            Login = l;
            login = u;
            pass = p;
            this.sig = sig;
        }
        protected override string getUrl() {
            return WebApiDataBase.serwerAddr + "register.ashx";
        }
        protected override string getCreditentials() {
            // Produces the HTTP Basic token: user "a" and password "b" give the Base64 of "a:b",
            // which is "YTpi".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData() {
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("os", WebApiDataBase.cOs);
            pars.Add("un", login);
            pars.Add("up", pass);
            // The sig argument is sent under the "em" key.
            pars.Add("em", sig);
            pars.Add("code", "-3");
            return CreateGeneric(pars);
        }
        /// <summary>
        /// Returns 200 for any response, without inspecting resultData.
        /// </summary>
        protected override int processResult(string resultData) {
            try {
                return (int)HttpStatusCode.OK;
            }
            catch (Exception e) {
                CommonLogger.Warn("WebApiDataAddLocal, ProcessRequest: error: ", e);
                return 0;
            }
        }
    }
}
