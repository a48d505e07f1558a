/*
 * Sends user feedback to the server's feedback.ashx endpoint through the WebApiDataBaseString
 * base. The constructor stores the caller's values, getData packs them with details read from the
 * running machine, and getCreditentials supplies encoded credentials. processResult ignores the
 * reply body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using Newtonsoft.Json;
using RennoZa.Common.Logger;
namespace RennoZa.DraneVex.WebApiClient
{
    class WebApiDataFeedback : WebApiDataBaseString<WebApiDataFeedback>
    {
        protected string PasswordMd5;
        protected string OSList;

        protected string Mess;

        public WebApiDataFeedback(string login, string passmd5, string osList, string mess)
        {
            Login = login;
            PasswordMd5 = passmd5;
            OSList = osList;
            Mess = mess;
        }

        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "feedback.ashx";
        }

        protected override string getCreditentials()
        {
            // Joins the shared user and password as "user:password", takes its UTF-8 bytes and
            // Base64-encodes them, so user "a" and password "b" give "YTpi".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(String.Format("{0}:{1}",
                WebApiDataBase.user, WebApiDataBase.password)));
        }

        protected override string getData()
        {
            // The machine values are read at call time, so they describe the host that sends the
            // feedback. Add throws on a duplicate key, so each key must stay unique.
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("l", PasswordMd5);
            d.Add("p", OSList);
            d.Add("os", System.Environment.OSVersion.Platform.ToString());
            d.Add("osvn", System.Environment.OSVersion.Version.ToString());
            d.Add("d", System.Environment.MachineName);
            d.Add("vvn", WebApiDataBase.cDv);
            d.Add("msg", Mess);
            return CreateGeneric(d);
        }

        protected override int processResult(string jsonObject)
        {
            try
            {
                // The reply text is never parsed, and this returns 200 whatever the server sent.
                return 200;
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("WebApiDataChangePassword, ProcessRequest: error: ", ex);
                return 0;
            }

        }




    }
}
