/*
 * Sends a contacts string to contacts.ashx with method "getLocal" and reads back a JSON list of
 * contacts. The overrides supply the URL, a credential string and the form data, and processResult
 * parses the response body into the list that GetConfirmed returns.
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
    partial class WebApiDataGetLocal : WebApiDataBaseString<WebApiDataGetLocal>
    {
        private List<CTcontact> confirmed;
        protected string login;
        protected string pass;
        protected string contacts;
        public WebApiDataGetLocal(string l, string u, string p, string c) {
            Login = l;
            login = u;
            pass = p;
            contacts = c;
        }
        public List<CTcontact> GetConfirmed() {
            return confirmed;
        }
        protected override string getUrl() {
            return WebApiDataBase.serwerAddr + "contacts.ashx";
        }
        /// <summary>
        /// Builds a Basic-auth style value: Base64 of the UTF-8 bytes of the shared static user and
        /// password joined by a colon.
        /// </summary>
        protected override string getCreditentials() {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData() {
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("l", login);
            pars.Add("p", pass);
            pars.Add("params", contacts);
            pars.Add("method", "getLocal");
            return CreateGeneric(pars);
        }
        /// <summary>
        /// On a JSON error the warning is logged and 0 is returned instead of 200, and confirmed
        /// keeps its previous value, which is null if no call has succeeded.
        /// </summary>
        protected override int processResult(string resultData) {
            try {
                confirmed = JsonConvert.DeserializeObject<List<CTcontact>>(resultData);

                return (int)HttpStatusCode.OK;
            }
            catch (Exception e) {
                CommonLogger.Warn("WebApiDataGetLocal, ProcessRequest: error: ", e);
                return 0;
            }
        }
    }
}
