/*
 * Two request types for a web API client base class. Each one supplies the endpoint URL, which is
 * a shared server address plus a handler name. Each also supplies a Base64 "user:password"
 * credential built from shared static fields, and a form body produced by CreateGeneric from a
 * key/value dictionary. processResult deserializes the JSON response into a field exposed by a
 * property and returns 200 on success, or 0 after logging a warning. The hello request sends OS
 * and device values and can check whether a dotted version string is at or below the client's
 * version. The avatar check sends a user login, a password, the action "check" and a timestamp.
 */
namespace Softphone.WebApi
{
    internal partial class WebApiDataHello : RennoZa.DraneVex.WebApiClient.WebApiDataBaseString<WebApiDataHello>
    {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebApiDataHello(string login)
        {
            // Login is a member of the base class.
            Login = login;
        }
        
        public RennoZa.DraneVex.WebApiClient.HData HelloData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Stays null until processResult has deserialized a response.
                return helloData;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            // The server address is concatenated directly, so it must already end with a path
            // separator.
            return RennoZa.DraneVex.WebApiClient.WebApiDataBase.serwerAddr + "hello.ashx";
        }
        
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            // For example, user "a" and password "b" give "a:b", which encodes to "YTpi".
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", RennoZa.DraneVex.WebApiClient.WebApiDataBase.user, RennoZa.DraneVex.WebApiClient.WebApiDataBase.password)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            // Both values are taken from static fields shared by all requests.
            System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
            dictionary.Add("os", RennoZa.DraneVex.WebApiClient.WebApiDataBase.cOs);
            dictionary.Add("dv", RennoZa.DraneVex.WebApiClient.WebApiDataBase.cDv);
            return CreateGeneric(dictionary);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override int processResult(string result)
        {
            try
            {
                // A successful parse reports 200 regardless of the HTTP status.
                helloData = Newtonsoft.Json.JsonConvert.DeserializeObject<RennoZa.DraneVex.WebApiClient.HData>(result);
                return 200;
            }
            catch (System.Exception exception)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("WebApiDataHello, ProcessRequest: error: ", exception);
                return 0;
            }
        }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsVersionSupported(string versionText)
        {
            // The accepted shape is three characters, a dot, two characters, a dot and one
            // character, such as "001.02.3". A null argument is not checked and throws before the
            // try block.
            if (versionText.Length != 8)
            {
                return false;
            }
            if (versionText[3] != '.' || versionText[6] != '.')
            {
                return false;
            }
            try
            {
                // A string with the right shape but non-numeric parts, such as "abc.de.f", makes
                // the Version constructor throw. The empty catch turns that into false. For
                // example, "001.02.3" parses as 1.2.3 and is supported when the client version is
                // at least that.
                System.Version version = new System.Version(versionText);
                if (RennoZa.DraneVex.WebApiClient.WebApiDataBase._ver >= version)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private RennoZa.DraneVex.WebApiClient.HData helloData;
    }

    internal partial class WebApiDataAvatarCheck : RennoZa.DraneVex.WebApiClient.WebApiDataBaseString<WebApiDataAvatarCheck>
    {      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebApiDataAvatarCheck(string login, string userLogin, string userPassword, System.DateTime timestamp)
        {
            // All four values are only stored here and are read later by getData when the request
            // body is built.
            Login = login;
            this.userLogin = userLogin;
            this.userPassword = userPassword;
            this.timestamp = timestamp;
        }

        public System.Collections.Generic.List<RennoZa.DraneVex.WebApiClient.ATcheck> AvatarChecks
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Stays null until a response has been deserialized.
                return avatarChecks;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getUrl()
        {
            return RennoZa.DraneVex.WebApiClient.WebApiDataBase.serwerAddr + "avatar.ashx";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getCreditentials()
        {
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", RennoZa.DraneVex.WebApiClient.WebApiDataBase.user, RennoZa.DraneVex.WebApiClient.WebApiDataBase.password)));
        }
        
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override string getData()
        {
            System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
            dictionary.Add("l", userLogin);
            dictionary.Add("p", userPassword);
            // The action value "check" is fixed for this request type.
            dictionary.Add("a", "check");
            // The date and time are formatted separately and joined with a literal "T", giving a
            // 24-hour time with no fraction or time zone. The DateTime's Kind is not taken into
            // account.
            string timestampText = timestamp.ToString("yyyy-MM-dd") + "T" + timestamp.ToString("HH:mm:ss");
            dictionary.Add("ts", timestampText);
            return CreateGeneric(dictionary);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override int processResult(string result)
        {
            try
            {
                // The response is expected to be a JSON array, and each element becomes one item
                // in the list.
                avatarChecks = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<RennoZa.DraneVex.WebApiClient.ATcheck>>(result);
                return 200;
            }
            catch (System.Exception exception)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("WebApiDataRatesCountry, ProcessRequest: error: ", exception);
                return 0;
            }
        }
        protected string userLogin;
        protected string userPassword;
        protected System.DateTime timestamp;
        /// <summary>
        /// Replaced on each successful parse and left unchanged when parsing fails.
        /// </summary>
        private System.Collections.Generic.List<RennoZa.DraneVex.WebApiClient.ATcheck> avatarChecks;
    }
}
