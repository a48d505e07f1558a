/*
 * Builds a request that sends a contact change to the server's contacts.ashx handler under the
 * setLocal method, then reads back the resulting contact. The shared WebApiDataBase account
 * authenticates the call, while the user's own login and password travel inside the body. After a
 * successful parse, the Contact property exposes the returned contact.
 */
using Newtonsoft.Json;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;

using System;
using System.Collections.Generic;
using System.Text;

namespace WebApiRequests
{
    partial class WebApiDataAddLocal : WebApiDataBaseString<WebApiDataAddLocal>
    {
        private CTcontact contact;
        protected string userLogin;
        protected string userPassword;
        protected CTcontactChange contactChange;

        public WebApiDataAddLocal(string login, string userLogin, string userPassword, CTcontactChange contactChange)
        {
            Login = login;
            this.userLogin = userLogin;
            this.userPassword = userPassword;
            this.contactChange = contactChange;
        }

        public CTcontact Contact
        {
            get { return contact; }
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "contacts.ashx";
        }

        protected override string getCreditentials()
        {
            // Base64 of the UTF-8 text "user:password"; for user a and password b, "a:b" encodes
            // to "YTpi".
            return Convert.ToBase64String(
              Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password))
            );
        }

        protected override string getData()
        {
            Dictionary<string, string> r = new Dictionary<string, string>();
            r.Add("l", userLogin);
            r.Add("p", userPassword);
            // The change object is nested as a JSON string under params, so every value in the
            // dictionary stays a string.
            string s = JsonConvert.SerializeObject(contactChange); //объект Contact
            r.Add("params", s);
            r.Add("method", "setLocal");
            return CreateGeneric(r);
        }

        protected override int processResult(string result)
        {
            try
            {
                contact = JsonConvert.DeserializeObject<CTcontact>(result);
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
