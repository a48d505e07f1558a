// Deletes a contact from the user's address book on the server (contacts.ashx, method delLocal); the handler gets the local contact back.
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using RennoZa.Common.Contacts;

namespace RennoZa.DraneVex.WebApiClient
{
    class WebProgressDataDeleteContact : WebApiDataBaseString<WebProgressDataDeleteContact>
    {
        protected string login;
        protected string pass;
        protected CTcontactDelete contactDelete;
        private Contact clientData;

        public WebProgressDataDeleteContact(string l, string u, string p, CTcontactDelete contactDelete, Contact clientData)
        {
            Login = l;
            login = u;
            pass = p;
            this.contactDelete = contactDelete;
            this.clientData = clientData;
        }
        public Contact getClientData()
        {
            return clientData;
        }
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "contacts.ashx";
        }
        protected override string getCreditentials()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData()
        {
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("l", login);
            pars.Add("p", pass);
            pars.Add("params", JsonConvert.SerializeObject(contactDelete));
            pars.Add("method", "delLocal");
            return CreateGeneric(pars);
        }
        protected override int processResult(string resultData)
        {
            return 200;
        }
    }
}
