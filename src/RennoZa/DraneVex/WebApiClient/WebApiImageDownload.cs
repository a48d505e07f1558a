/*
 * Fetches an image from the server's avatar.ashx handler. Overrides supply the URL, a credential
 * string built from WebApiDataBase.user and password, and a parameter set passed to CreateGeneric,
 * while processResult decodes the response stream into a Bitmap kept in _result. GetResult returns
 * that Bitmap, which is null after a failed decode.
 */
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;
using RennoZa.Common.Settings;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System;
using RennoZa.Contacts.Controls;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiImageDownload : WebApiDataBaseDownload<WebApiImageDownload>
    {
        protected string _login;
        protected string _pass;
        protected string _av;
        protected int _width;
        protected int _height;
        protected Bitmap _result;

        /// <summary>
        /// me goes to the inherited Login property, while login and pass are sent as the l and p
        /// parameters; width and height default to 0, meaning no size is requested.
        /// </summary>
        public WebApiImageDownload(string me, string login, string pass, string av, int width = 0, int height = 0)
        {
            Login = me;
            _login = login;
            _pass = pass;
            _av = av;
            _width = width;
            _height = height;
        }
        public string GetAv()
        {
            return _av;
        }
        public Bitmap GetResult()
        {
            return _result;
        }
        public void SetResult(Bitmap mapa)
        {
            _result = mapa;
        }
        protected override string getUrl()
        {
            return WebApiDataBase.serwerAddr + "avatar.ashx";
        }
        protected override string getCreditentials()
        {
            // Encodes user:password as UTF-8 then Base64; for user a and password b this yields
            // YTpi.
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
        }
        protected override string getData()
        {
            Dictionary<string, string> parametry = new Dictionary<string, string>();

            parametry.Add(@"l", _login);
            parametry.Add(@"p", _pass);
            parametry.Add(@"a", @"get");
            parametry.Add(@"av", _av);

            // Size is sent only when both dimensions are non-zero; a width of 100 with height 0
            // sends neither w nor h.
            if ((_width != 0) && (_height != 0))
            {
                parametry.Add(@"w", _width.ToString());
                parametry.Add(@"h", _height.ToString());
            }
            return CreateGeneric(parametry);
        }
        protected override int processResult(Stream tempStream)
        {
            // Returns 200 when the stream decodes as an image and 0 when it does not; on failure
            // _result is cleared, so GetResult returns null.
            try
            {
                _result = new Bitmap(tempStream);
                return 200;
            }
            catch (Exception e)
            {
                CommonLogger.Warn("WebApiDataAuthorize, ProcessRequest: error: ", e);
                _result = null;
                return 0;
            }
        }
    }
}
