/*
 * Fetches call rates for one number from the server's rates.ashx endpoint. The constructor stores
 * the caller's login and the agent credentials with the number. getData packs the agent login,
 * password and number under the keys l, p and n through CreateGeneric. getCreditentials encodes
 * the shared user and password separately, and processResult deserializes the JSON reply into the
 * CRnumber that Rates exposes.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;

using Newtonsoft.Json;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;

namespace RennoZa.GarsaRo.WebApi.Rates
{
    partial class WebApiRates : WebApiDataBaseString<WebApiRates>
    {
        protected string login; // login
        protected string password;  // password
        protected string number;       // source or destination numer

        private CRnumber rates;

        #region WebApiRates

        public WebApiRates(string login, string agentLogin, string agentPassword, string sourceOrDesNumber)
        {
            // The caller's login goes to the inherited Login property, while the agent login
            // shadows it in the body fields.
            this.Login = login;
            this.login = agentLogin;
            this.password = agentPassword;
            this.number = sourceOrDesNumber;
        }

        public string Number
        {
            get
            {
                return number;
            }
        }

        public CRnumber Rates
        {
            get
            {
                return rates;
            }
        }

        #endregion

        #region Rates methods

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "rates.ashx";
        }

        protected override string getCreditentials()
        {
            // Encodes "user:password" as UTF-8 and then Base64, the same layout HTTP Basic
            // authentication uses.
            return Convert.ToBase64String(
            ASCIIEncoding.UTF8.GetBytes(
            string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        protected override string getData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("l", login);
            data.Add("p", password);
            data.Add("n", number);

            return CreateGeneric(data);
        }

        protected override int processResult(string resultBody)
        {
            try
            {
                // Rates changes only on a successful parse. A parse failure logs a warning,
                // returns 0 instead of 200, and leaves the earlier value in place.
                rates = JsonConvert.DeserializeObject<CRnumber>(resultBody);
                return 200;
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("WebApiDataChangePassword, ProcessRequest: error: ", ex);
                return 0;
            }
        }

        #endregion
    }
}
