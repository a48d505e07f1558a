/*
 * Sends a form-encoded POST to a URL supplied by a subclass, turns the reply into a status code
 * and an optional body, lets the subclass parse that body, and then notifies up to two callbacks.
 * processRequest drives the sequence: it pulls the URL, data and credentials from the abstract
 * getters, calls executeRequest, parses any body, and finally calls the parameterless
 * processResult. Callbacks are stored by setResultHandlers, and each can be marshalled onto the
 * thread of a WinForms Control. The status code is kept in resCode, which is declared in the base
 * class.
 */
#region Using directives
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Windows.Forms;
using RennoZa.Common.Logger;
#endregion

namespace RennoZa.DraneVex.WebApiClient
{
    public abstract class WebApiDataBaseString<U> : WebApiDataBase, IWebRequest
    {
        private Action<U> resDelegate;
		private Control resCaller;

        /// <summary>
        /// The second callback pair runs after the first one, and can be muted through
        /// SuspendCallingOuterDelegate without clearing it.
        /// </summary>
        private Action<U> resDelegateOuter;
		private Control resCallerOuter;
        private bool suspendCallingOuterDelegate;

		protected abstract string getUrl();
		protected abstract string getCreditentials();
		protected abstract string getData();
        protected abstract int processResult(string resultBody);

        public void setResultHandlers(Action<U> innerDelegate, Control innerCaller,
                                      Action<U> outerDelegate, Control outerCaller)
        {
            resDelegate = innerDelegate;
            resCaller = innerCaller;
            resDelegateOuter = outerDelegate;
            resCallerOuter = outerCaller;
        }

        public Action<U> OuterDelegate { get { return resDelegateOuter; } }
        public Control OuterCaller { get { return resCallerOuter; } }

        public bool SuspendCallingOuterDelegate
        {
            get { return suspendCallingOuterDelegate; }
            set { suspendCallingOuterDelegate = value; }
        }
        #region request-response processor
        /// <summary>
        /// Returns 501 on a TLS trust failure, 500 on any other exception, 0 on an empty reply, the
        /// reply itself when it is a three-character integer, and 200 otherwise; resultBody holds
        /// the text only in the 200 case.
        /// </summary>
        protected int executeRequest(string reqUrl, string reqData, string creditentials, out string resultBody)
        {
            resultBody = null;
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(reqUrl);
            // Network credentials always come from the base class statics, whatever the
            // creditentials argument holds.
            webRequest.Credentials = new NetworkCredential(WebApiDataBase.user, WebApiDataBase.password);
            webRequest.Method = "POST";
            webRequest.Proxy = null;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            if (!string.IsNullOrEmpty(creditentials))
            {
                // The creditentials string is inserted as-is after "Basic ", so it must already be
                // in the encoded user:password form.
                webRequest.Headers.Add("Authorization", string.Format("Basic {0}", creditentials));
            }

            if (!string.IsNullOrEmpty(Login))
            {
                string deviceIDExt = Login + ":" + WebApiDataBase.headerUserAgentShort;
                // The device ID is the formatted MD5 of "Login:shortAgent", so the same login and
                // agent always produce the same header value.
                string deviceId = WebApiDataBase.getMd5HashFormated(deviceIDExt);
                webRequest.Headers.Add(WebApiDataBase.DEVICE_ID_HEADER, deviceId);
            }
            string userAgentExt = WebApiDataBase.headerUserAgent + WebApiDataBase.cDv;
            webRequest.UserAgent = userAgentExt;

            HttpWebResponse webResponse = null;
            try
            {
                using (Stream reqStream = webRequest.GetRequestStream())
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] postBody = encoding.GetBytes(reqData);
                    reqStream.Write(postBody, 0, postBody.Length);
                    // GetResponse throws a WebException for HTTP error statuses such as 404, so
                    // those also end in the catch block and come back as 500.
                    webResponse = (HttpWebResponse)webRequest.GetResponse();

                }
            }
            catch (Exception e)
            {
                if ((e is WebException) && ((e as WebException).Status == WebExceptionStatus.TrustFailure))
                {
                    // SSL/TLS trust failure
                    return 501;
                }
                return 500;
            }
            using (webResponse)
            {
                using (StreamReader acceptStream = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    string result = acceptStream.ReadToEnd();
                    if (result.Length == 0)
                    {
                        resultBody = "";
                        return 0;
                    }
                    // A three-character reply is treated as a status code, so "404" returns 404
                    // with an empty body, "-12" returns -12, and "abc" fails conversion and
                    // returns 200 with "abc" as the body.
                    if (result.Length == 3)  //errorCode
                    {
                        try
                        {
                            int httpErrorCode = System.Convert.ToInt32(result);
                            resultBody = "";
                            return httpErrorCode;
                        }
                        catch
                        { 
                            resultBody = result;
                            return 200; 
                        }
                    }
                    else
                    {
                        resultBody = result;
                        return 200; // "OK"
                    }
                }
            }
        }

        public void processRequest()
        {
            string reqUrl = getUrl();
            string reqData = getData();
            string reqCreditentials = getCreditentials();
            string resultBody;
            resCode = executeRequest(reqUrl, reqData, reqCreditentials, out resultBody);
            // Only a positive code that carries a non-empty body is parsed; a 404 reply has an
            // empty body, so it is only logged, and the handlers below still run.
            if (resCode > 0 && !string.IsNullOrEmpty(resultBody))
            {
                processResult(resultBody);
            }
            else
            {
                CommonLogger.Warn("WebApiDataBaseString, ProcessRequest: no data obtained", null);
            }

            //call handlers
            processResult();
        }

        /// <summary>
        /// Each callback runs in its own try block, so an exception in the inner callback does not
        /// stop the outer one. Control.Invoke blocks until the UI thread has run the callback. When
        /// a Control is given but its handle has not been created yet, the callback is not called
        /// at all.
        /// </summary>
        public void processResult()
        {
            if (resDelegate != null)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate processing", null);
                    if (resCaller != null && resCaller.IsHandleCreated) resCaller.Invoke(resDelegate, new object[] { this });
                    else if (resCaller == null) resDelegate((U)(object)this);  // no Control given: call on this thread
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegate error: ", ex);
                }
            }

            if (resDelegateOuter != null && !suspendCallingOuterDelegate)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter processing", null);
                    if (resCallerOuter != null && resCallerOuter.IsHandleCreated) resCallerOuter.Invoke(resDelegateOuter, new object[] { this });
                    else if (resCallerOuter == null) resDelegateOuter((U)(object)this);
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegateOuter error: ", ex);
                }
            }
        }
        #endregion
    }
}
