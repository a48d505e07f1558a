/*
 * Runs a search against the search endpoint with a single parameter name and value, and keeps the
 * reply as a list of results. The constructor stores the login and the values; getData builds the
 * body from the parameter pair alone, and processResult parses the response into the list that
 * GetResults returns.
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

    internal partial class WebApiSearch : WebApiDataBaseString<WebApiSearch>
    {
        protected string l;
        protected string p;
        protected string ldapParam;
        protected string ldapValue;
        /// <summary>
        /// Null until processResult parses a reply; a failed parse leaves the previous list
        /// unchanged.
        /// </summary>
        private List<CTsearch> results;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebApiSearch(string login, string l, string p, string ldapParam, string ldapValue)
        {
            base.Login = login;
            this.l = l;
            this.p = p;
            this.ldapParam = ldapParam;
            this.ldapValue = ldapValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CTsearch> GetResults()
        {
            return this.results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            return (WebApiDataBase.serwerAddr + "search.ashx");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            // Base64 of the UTF-8 string "user:password" built from the shared static fields.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // ldapParam is the key, so ldapParam "mail" with value "x" yields the single entry
            // mail=x; a null ldapParam makes Dictionary.Add throw ArgumentNullException.
            dictionary.Add(this.ldapParam, this.ldapValue);
            return CreateGeneric(dictionary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int processResult(string text)
        {
            try
            {
                this.results = JsonConvert.DeserializeObject<List<CTsearch>>(text);
                // 200 marks success; parse errors are logged and turned into 0.
                return 200;
            }
            catch (Exception exception)
            {
                CommonLogger.Warn("WebApiDataRatesCountry, ProcessRequest: error: ", exception);
                return 0;
            }
        }
    }
}
