/*
 * Uploads a file to the server's avatar.ashx endpoint through the file-sending base class, passing
 * a login, a password and an "add" action, and records the time the server returns. The overrides
 * supply the URL, the file path and the form data, and processResult parses the reply; GetKey and
 * GetTime then expose that path and time.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net;
using Newtonsoft.Json;

using RennoZa.Common.Logger;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataAvatar : WebApiDataBaseSendFile<WebApiDataAvatar>
    {
        protected string login;
        protected string pass;
        private string file;
        private DateTime time;
        public WebApiDataAvatar(string l, string u, string p, string f) {
            Login = l;
            login = u;
            pass = p;
            file = f;
        }
        public string GetKey() {
            return file;
        }
        public DateTime GetTime() {
            return time;
        }

        protected override string getUrl() {
            return WebApiDataBase.serwerAddr + "avatar.ashx";
        }
        protected override string getFile() {
            return file;
        }
        protected override string getData() {
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("l", login);
            pars.Add("p", pass);
            pars.Add("a", "add");
            return CreateGeneric(pars);
        }
        /// <summary>
        /// Any reply yields OK: a reply that parses as a date becomes time, and anything else falls
        /// back to the current UTC time.
        /// </summary>
        protected override int processResult(string resultData) {
            try {
                time = Convert.ToDateTime(resultData);
                return (int)HttpStatusCode.OK;
            }
            catch {
                time = DateTime.UtcNow;
                return (int)HttpStatusCode.OK;
            }
        }
    }
}
