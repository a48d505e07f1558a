/*
 * Sends one contact to the contacts endpoint to be added and keeps the server's reply as a parsed
 * contact. The constructor stores the login, the l and p values and the contact; getData packs
 * them with the method name "addLocal" into the request body, and processResult parses the
 * response text into the contact that GetContact returns.
 */
namespace RennoZa.DraneVex.WebApi
{
    using Newtonsoft.Json;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.Common.Logger;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    internal partial class WebApiMyContact : WebApiDataBaseString<WebApiMyContact>
    {
        /// <summary>
        /// Null until processResult parses a reply; a failed parse leaves any earlier value in
        /// place.
        /// </summary>
        private CTcontact contact;
        protected string l;
        protected string p;
        protected CTcontactAdd contactAdd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebApiMyContact(string login, string l, string p, CTcontactAdd CTcontact)
        {
            base.Login = login;
            this.l = l;
            this.p = p;
            this.contactAdd = CTcontact;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CTcontact GetContact()
        {
            return this.contact;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            return (WebApiDataBase.serwerAddr + "contacts.ashx");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            // Joins the shared static user and password as "user:password" and Base64-encodes its
            // UTF-8 bytes, so user "a" and password "b" give "YTpi".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("l", this.l);
            dictionary.Add("p", this.p);
            // The contact goes as one JSON string under "params" rather than as separate fields.
            string str = JsonConvert.SerializeObject(this.contactAdd);
            dictionary.Add("params", str);
            dictionary.Add("method", "addLocal");
            return CreateGeneric(dictionary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int processResult(string text)
        {
            try
            {
                this.contact = JsonConvert.DeserializeObject<CTcontact>(text);
                // 200 marks success; any exception from deserialisation is logged and reported as
                // 0 instead of propagating.
                return 200;
            }
            catch (Exception exception)
            {
                CommonLogger.Warn("WebApiDataAddLocal, ProcessRequest: error: ", exception);
                return 0;
            }
        }
    }
}
