/*
 * Describes a change-password call to the web API. The target URL is the shared server address
 * plus "scp.ashx". The credentials are the Base64 of the UTF-8 text "username:password", the same
 * encoding HTTP Basic uses. The body carries the old and new passwords. processResult reports 200
 * without reading the reply.
 */
namespace RennoZa.LanmeniaII.WebApi
{
    #region Namespace using directives

    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.Common.Logger;
    using System;
    using System.Collections.Generic;
    using System.Text;

    #endregion

    
	internal partial class WebApiDataChangePassword : WebApiDataBaseString<WebApiDataChangePassword>
	{
		#region Members

		// Fields

        protected string userName;
        protected string userPassword;
        private string m_OldPassword;
        private string m_NewPassword;
		#endregion

		#region Constructors

        /// <summary>
        /// p_Login goes to the inherited Login. The username and password are used only for the
        /// credentials, and the old and new passwords only for the body.
        /// </summary>
        public WebApiDataChangePassword(string p_Login, string p_Username, string p_Password, string p_OldPass, string p_NewPass)
        {
            this.Login = p_Login;
            userName = p_Username;
            userPassword = p_Password;
            m_OldPassword = p_OldPass;
            m_NewPassword = p_NewPass;
        }

		#endregion

		#region Properties

		public string NewPassword
		{
			get
			{
                return m_NewPassword;
			}
		}
		#endregion

        #region Methods

        #region Protected Methods
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "scp.ashx";
        }

        protected override string getCreditentials()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", this.userName, this.userPassword)));
        }

        /// <summary>
        /// The keys "op" and "np" carry the old and new password. CreateGeneric builds the request
        /// body from this dictionary.
        /// </summary>
        protected override string getData()
        {
            var dict = new System.Collections.Generic.Dictionary<string, string>();

            dict.Add("op", m_OldPassword);
            dict.Add("np", m_NewPassword);
            return this.CreateGeneric(dict);
        }
        /// <summary>
        /// The reply body is never read, so any reply that reaches this method is reported as 200.
        /// </summary>
        protected override int processResult(string p_ResultBody)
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
		#endregion
        #endregion
    }
}
