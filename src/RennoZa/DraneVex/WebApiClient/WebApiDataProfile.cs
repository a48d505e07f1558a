/*
 * Requests personal profile data from profile.ashx and parses the JSON reply into a
 * CTpresonalData. The three-argument constructor requests the profile for the given login alone.
 * The five-argument one adds a login to look up, sent as "cl", and a Contact. The Contact is never
 * sent; it is only stored, replaced by SetContact and returned by GetContact.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Net;
using Newtonsoft.Json;

using RennoZa.Common.Logger;
using RennoZa.Common.Contacts;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataProfile : WebApiDataBaseString<WebApiDataProfile>
    {
        protected string login;
        protected string pass;
        protected string loginfind;
        protected Contact contact;
        private CTpresonalData profile;
        public WebApiDataProfile(string l, string u, string p) {
            Login = l;
            login = u;
            pass = p;
            loginfind = "";
            contact = null;
        }
        public WebApiDataProfile(string l, string u, string p, string lf, Contact c) {
            Login = l;
            login = u;
            pass = p;
            loginfind = lf;
            contact = c;
        }
        public CTpresonalData GetProfile() {
            return profile;
        }
        public string GetLogin() {
            return loginfind;
        }
        public void SetContact(Contact c) {
            contact = c;
        }
        public Contact GetContact() {
            return contact;
        }
        
        protected override string getUrl() {
            return WebApiDataBase.serwerAddr + "profile.ashx";
        }
        /// <summary>
        /// Same Base64 "user:password" credential string as the contacts request, built from the
        /// shared static user and password.
        /// </summary>
        protected override string getCreditentials() {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData() {
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("l", login);
            pars.Add("p", pass);
            // A null or empty lookup login omits cl entirely, which is always the case with the
            // three-argument constructor.
            if(!string.IsNullOrEmpty(loginfind))
                pars.Add("cl", loginfind);
            return CreateGeneric(pars);
        }
        protected override int processResult(string resultData) {
            try {

                profile = JsonConvert.DeserializeObject<CTpresonalData>(resultData);

                return (int)HttpStatusCode.OK;
            }
            catch (Exception e) {
                CommonLogger.Warn("WebApiDataProfile, ProcessRequest: error: ", e);
                return 0;
            }
        }
    }
}
