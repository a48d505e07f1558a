/*
 * Builds a Web API request that sends an account's login, password and personal-data fields to the
 * pd.ashx endpoint on the shared server. Its overrides give the base class the address, the
 * authorization value, the request body built from the constructor's values, and a result code.
 */
namespace WebApiCalls
{
    using Newtonsoft.Json;
    using RennoZa.DraneVex.WebApiClient;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    internal class DetailsServ : WebApiDataBaseString<DetailsServ>
    {
        protected string login;
        protected string password;
        protected CTpresonalData personalData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailsServ(string accountLogin, string login, string password, CTpresonalData personalData)
        {
            // accountLogin becomes the base Login and is kept apart from the login field, which is
            // sent as the l parameter.
            base.Login = accountLogin;
            this.login = login;
            this.password = password;
            this.personalData = personalData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            return (WebApiDataBase.serwerAddr + "pd.ashx");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            // Uses the static WebApiDataBase user and password, not this instance's fields. They
            // are joined as user:password in UTF-8 and Base64-encoded, so user a and password b
            // give YTpi.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            // All eleven keys are distinct, so Add never throws for a duplicate. A null
            // personalData throws NullReferenceException, while null field values are stored as
            // they are.
            Dictionary<string, string> paramList = new Dictionary<string, string>();
            paramList.Add("l", this.login);
            paramList.Add("p", this.password);
            paramList.Add("fn", this.personalData.fn);
            paramList.Add("ln", this.personalData.ln);
            paramList.Add("em", this.personalData.em);
            paramList.Add("co", this.personalData.co);
            paramList.Add("ci", this.personalData.ci);
            paramList.Add("sx", this.personalData.sx);
            paramList.Add("tz", this.personalData.tz);
            paramList.Add("bd", this.personalData.bd);
            paramList.Add("sp", this.personalData.sp);
            return base.CreateGeneric(paramList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int processResult(string result)
        {
            // Returns 200 without reading result.
            return 200;
        }
    }
}
