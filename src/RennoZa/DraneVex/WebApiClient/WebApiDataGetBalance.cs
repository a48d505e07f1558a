/*
 * Builds a balance request against the shared server's balance.ashx endpoint and keeps the parsed
 * reply. The overridden methods supply the URL, the Base64 credentials and the posted data.
 * processResult stores the deserialized CBalance, which getJson then returns. getJson yields null
 * until a parse has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using Newtonsoft.Json;
using RennoZa.Common.Logger;
namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataGetBalance : WebApiDataBaseString<WebApiDataGetBalance>
    {
        protected string PasswordMd5;
        protected string TargetPasswordMd5;
        protected string Amount;

        private CBalance json;

        public WebApiDataGetBalance(string login, string passmd5, string targetPassmd5)
        {
            Login = login;
            PasswordMd5 = passmd5;
            TargetPasswordMd5 = targetPassmd5;
        }

        public CBalance getJson()
        {
            return json;
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "balance.ashx";
        }

        protected override string getCreditentials()
        {
            // Joins the shared user and password as "user:password", then encodes it as UTF-8 and
            // Base64; for example, "a:b" becomes "YTpi".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(String.Format("{0}:{1}",
                WebApiDataBase.user, WebApiDataBase.password)));
        }

        protected override string getData()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // The two stored MD5 strings are sent under the keys "l" and "p", and CreateGeneric
            // serializes them.
            d.Add("l", PasswordMd5);
            d.Add("p", TargetPasswordMd5);
            return CreateGeneric(d);
        }

        protected override int processResult(string jsonObject)
        {
            try
            {
                // A parse gives 200 and a failure gives 0. On failure json keeps its earlier
                // value, which is null if no earlier parse succeeded.
                json = JsonConvert.DeserializeObject<CBalance>(jsonObject);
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
