/*
 * Builds a request that sends one account's voicemail setting and email address to the server's
 * "vm.ashx" endpoint. The constructor stores the account login and password along with the two
 * values. getData packs them under short keys for the base class's CreateGeneric, while
 * getCreditentials authenticates with the shared static service account rather than the account
 * being changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;

namespace RennoZa.LanmeniaII.WebApi
{
    public class WebApiDataSetVoicemail : WebApiDataBaseString<WebApiDataSetVoicemail>
    {
        protected string userName;
        protected string userPassword;

        private int m_voicemail;
        private string m_email;

        /// <summary>
        /// Internal, so instances can be created only from within this assembly.
        /// </summary>
        internal WebApiDataSetVoicemail(string Login, string userName, string userPassword, int voicemail, string email)
        {
            this.Login = Login;
            this.userName = userName;
            this.userPassword = userPassword;
            m_voicemail = voicemail;
            m_email = email;
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "vm.ashx";
        }

        protected override string getCreditentials()
        {
            // Encodes "user:password" as UTF-8, then Base64; for example, "a:b" becomes "YTpi".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        protected override string getData()
        {
            var dict = new System.Collections.Generic.Dictionary<string, string>();

            // These short keys form the request body, so renaming one changes what is sent.
            dict.Add("l", this.userName);
            dict.Add("p", this.userPassword);
            dict.Add("vm", m_voicemail.ToString());
            dict.Add("em", m_email);
            

            return this.CreateGeneric(dict);
        }
        /// <summary>
        /// Reports 200 for any response body, since the body is not read.
        /// </summary>
        protected override int processResult(string resultBody)
        {
            try
            {
                return 200;
            }

            catch (Exception e)
            {
                CommonLogger.Warn("WebApiDataChangePassword, ProcessRequest: error: ", e);
                return 0;
            }

        }
	}
}
