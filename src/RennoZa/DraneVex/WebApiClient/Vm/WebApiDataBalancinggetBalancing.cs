/*
 * Asks the server's balancing.ashx endpoint for balancing data and parses the JSON reply into a
 * BServers object kept in the servers field. The overrides give the base request class a URL, a
 * Base64 "user:password" credential built from WebApiDataBase's static user and password, and an
 * empty parameter set. GetServers returns whatever processResult last stored, so it is only
 * meaningful after a response has been processed.
 */
namespace RennoZa.DraneVex.WebApiClient.Vm
{
    using Newtonsoft.Json;
    using RennoZa.DraneVex.WebApiClient;
    using System;
    using System.Collections.Generic;

    partial class WebApiDataBalancinggetBalancing : WebApiDataBaseString<WebApiDataBalancinggetBalancing>
    {
        private BServers servers;


        protected string userLogin;
        protected string userPassword;

        public WebApiDataBalancinggetBalancing(string b, string c, string d)
            : base()
        {
            this.Login = b;
            this.userLogin = c;
            this.userPassword = d;
        }

        public BServers GetServers()
        {
            return this.servers;
        }
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "balancing.ashx";
        }
        protected override string getCreditentials()
        {
            // Encodes "user:password" as UTF-8 bytes, then Base64; for example, user "a" and
            // password "b" give "a:b", which becomes "YTpi".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The balancing request sends no parameters, so an empty dictionary is passed to the
            // shared builder.
            return this.CreateGeneric(dic);
        }
        protected override int processResult(string input)
        {
            try
            {
                this.servers = JsonConvert.DeserializeObject<BServers>(input);
                return 200;
            }
            catch (Exception ge)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("WebApiDataBalancing, ProcessRequest: error: ", ge);
            }
            // On a parse failure, servers keeps its earlier value, which is null if no reply was
            // ever parsed.
            return 0;
        }
    }
}
