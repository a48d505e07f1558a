/*
 * Holds process-wide connection and client-identity settings as static fields shared by all
 * instances, plus helpers for MD5 hex digests and query strings. Static initializers run in
 * textual order, so _ver is set before cDv reads it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace RennoZa.DraneVex.WebApiClient
{
    public class WebApiDataBase
    {
        public static string serwerAddr = "";
        public static string user = "";
        public static string password = "";
        public static string DEVICE_ID_HEADER = ""; // device id
        public static string headerUserAgent = "";
        public static string headerUserAgentShort = "";
        public static string cOs = "win";
        public static Version _ver = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(WebApiDataBase).Assembly).GetName().Version; // no entry assembly in a test runner's AppDomain
        public static string cDv = _ver.Major + "." + _ver.Minor + "." + _ver.Build;
        public static string cOsvn = Environment.OSVersion.Platform.ToString();

        public static string getMd5HashFormated(string input)
        {
            // A 32-character digest becomes 36 characters in 8-4-4-4-12 dash-separated groups;
            // other lengths are returned unchanged.
            string sVal = GetMd5Hash(input);
            if (sVal.Length == 32) // dodaj '-' dla md5
                sVal = sVal.Substring(0, 8) + "-" + sVal.Substring(8, 4) + "-" + sVal.Substring(12, 4) + "-" + sVal.Substring(16, 4) + "-" + sVal.Substring(20, 12);
            return sVal;
        }

        public static string GetMd5Hash(string input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // Two lowercase hex digits per byte turn the 16-byte hash into the 32 characters
                // getMd5HashFormated checks for.
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }



        protected string Login = "";
        protected int resCode;
        public int ResCode
        {
            get
            {
                return resCode;
            }
        }

        /// <summary>
        /// Joins pairs in dictionary order with values inserted as given, e.g. {a:1, b:2} gives
        /// "a=1&amp;b=2"; an empty dictionary gives "".
        /// </summary>
        public string CreateGeneric(Dictionary<string, string> reqList)
        {
            string req = "";
            foreach (KeyValuePair<string, string> kvp in reqList)
            {
                req = req + kvp.Key + "=" + kvp.Value + "&";
            }
            req = req.TrimEnd(new char[] { '&' });
            return req;
        }





    }
}
