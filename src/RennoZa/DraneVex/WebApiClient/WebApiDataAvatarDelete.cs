/*
 * Builds a request that asks the server's avatar handler to delete an account's avatar, supplying
 * the handler address, encoded shared credentials and form arguments with the action "del", then
 * turning the reply into a result code.
 */
namespace RennoZa.DraneVex.WebApiClient
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.CompilerServices;

    using RennoZa.Common;
    using RennoZa.Common.Logger;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.DraneVex;

    internal class WebApiDataAvatarDelete : WebApiDataBaseString<WebApiDataAvatarDelete>
    {
        /// <summary>
        /// Account login and password, sent as arguments "l" and "p"; distinct from Login, set in
        /// the constructor.
        /// </summary>
        protected string userLogin;
        protected string userPassword;

        /// <summary>
        /// Konstruktor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebApiDataAvatarDelete(string login, string userLogin, string userPasssword)
        {
            this.Login = login;
            this.userLogin = userLogin;
            this.userPassword = userPasssword;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "avatar.ashx";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            // Joins the shared user and password with a colon, so "u" and "pw" give "u:pw", then
            // Base64-encodes the UTF-8 bytes.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("l", userLogin);
            args.Add("p", userPassword);
            args.Add("a", "del");

            return this.CreateGeneric(args);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int processResult(string http_result)
        {
            try {
                // The reply text is not inspected; the result is 200 whatever the server returns.
                return 200;
            }
            catch (Exception x) {
                CommonLogger.Warn("WebApiDataRatesCountry, ProcessRequest: error: ", x);
                return 0;
            }
        }
    }
}
