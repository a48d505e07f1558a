/*
 * Fetches VM data from the server's vm.ashx endpoint and parses the JSON reply into a VMdata
 * object. The constructor stores the VM login and password, and getData sends them as the "l" and
 * "p" parameters. The Authorization credential comes from WebApiDataBase's static user and
 * password, not from these fields. GetVMdata returns whatever processResult last stored.
 */
using Newtonsoft.Json;
using RennoZa.DraneVex.WebApiClient;
using System;

namespace RennoZa.DraneVex.WebApiClient.Vm
{
    partial class WebApiDataVMget : WebApiDataBaseString<WebApiDataVMget>
    {
        protected string vmLogin;
        protected string vmPassword;

        VMdata vmData;

        public WebApiDataVMget(string b, string c, string d)
            : base()
        {
            this.Login = b;
            this.vmLogin = c;
            this.vmPassword = d;
        }
        public VMdata GetVMdata()
        {
            return this.vmData;
        }
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "vm.ashx";
        }
        protected override string getCreditentials()
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData()
        {
            // A fresh dictionary is built on each call, so the two Add calls cannot throw for
            // duplicate keys.
            System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();

            dic.Add("l", this.vmLogin);
            dic.Add("p", this.vmPassword);

            // The "l" and "p" keys carry the VM login and password from the constructor.
            return this.CreateGeneric(dic);
        }
        protected override int processResult(string input)
        {
            try
            {
                this.vmData = JsonConvert.DeserializeObject<VMdata>(input);
                // A returned 200 signals a successful parse; 0 signals a parse failure.
                return 200;
            }
            catch (Exception ge)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("WebApiDataChangePassword, ProcessRequest: error: ", ge);
            }
            // After a failure, vmData keeps its earlier value, which is null if no reply was ever
            // parsed.
            return 0;
        }
    }
}
