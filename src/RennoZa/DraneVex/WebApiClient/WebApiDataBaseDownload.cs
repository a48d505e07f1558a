/*
 * Sends a POST request whose URL, body and credentials come from the subclass, and passes the
 * outcome to up to two callbacks. processRequest gets the request parts from getUrl, getData and
 * getCreditentials, executeRequest sends them and maps the outcome to a numeric code kept in
 * resCode, and any response stream goes to the subclass's processResult(Stream). processResult()
 * then calls the inner delegate and then the outer one, each with this object as U.
 * setResultHandlers must run before processRequest for any callback to fire.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using RennoZa.Common;
using RennoZa.Common.Logger;

namespace RennoZa.DraneVex.WebApiClient
{

    /// <summary>
    /// U must be the concrete subclass type, because the callbacks receive this object cast to U;
    /// any other type makes the cast fail, and that error is only logged.
    /// </summary>
    public abstract class WebApiDataBaseDownload<U> : WebApiDataBase, IWebRequest
    {
        private Action<U> resDelegate;
        private Control resCaller;
        private Action<U> resDelegateOuter;
        private Control resCallerOuter;

        private bool _suspendCallingOuterDelegate = false;

        protected abstract string getUrl();
        protected abstract string getCreditentials();
        protected abstract string getData();
        protected abstract int processResult(Stream resultBody);

        public void setResultHandlers(Action<U> innerDelegate, Control innerCaller, Action<U> outerDelegate, Control outerCaller)
        {
            resDelegate = innerDelegate;
            resCaller = innerCaller;
            resDelegateOuter = outerDelegate;
            resCallerOuter = outerCaller;
        }

        public Action<U> OuterDelegate { get { return resDelegateOuter; } }
        public Control OuterCaller { get { return resCallerOuter; } }
        public bool SuspendCallingOuterDelegate { get { return _suspendCallingOuterDelegate; } set { _suspendCallingOuterDelegate = value; } }

        /// <summary>
        /// Returns 500 if sending or receiving throws, or 501 if the failure is a WebException with
        /// TrustFailure status. Returns 0 if the Content-Type is empty, or the parsed number if the
        /// Content-Type has exactly three digits ("404" gives 404). Otherwise returns 200 and
        /// leaves the open response stream in resultBody.
        /// </summary>
        protected int executeRequest(string reqUrl, string reqData, string creditentials, out Stream resultBody)
        {
            resultBody = null;
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(reqUrl);
            // The inherited user and password always go in as network credentials; a Basic
            // Authorization header is added only when creditentials is non-empty.
            webrequest.Credentials = new NetworkCredential(user, password);
            webrequest.Method = "POST";
            webrequest.Proxy = null;
            webrequest.ContentType = "application/x-www-form-urlencoded";
            if (!string.IsNullOrEmpty(creditentials))
                webrequest.Headers.Add("Authorization", String.Format("Basic {0}", creditentials));
            if (!string.IsNullOrEmpty(Login))
            {
                // The same Login always gives the same device id, because it is a hash of Login
                // and the short user agent joined by ':'.
                string login = Login + ":" + headerUserAgentShort;
                string deviceId = getMd5HashFormated(login);
                webrequest.Headers.Add(DEVICE_ID_HEADER, deviceId);
            }
            String ua = headerUserAgent + cDv;
            webrequest.UserAgent = ua;
            HttpWebResponse webrequestResponse = null;
            string contentType = "";
            try
            {
                using (var requestWriter = webrequest.GetRequestStream() )
                {
                    UTF8Encoding encoding = new UTF8Encoding();
                    // The body is encoded as UTF-8, not ASCII.
                    byte[] postDataAscii = encoding.GetBytes(reqData);                    
                    requestWriter.Write(postDataAscii, 0, postDataAscii.Length);
                    // The response is read inside the using block, so the request stream is
                    // disposed only after the server has answered.
                    webrequestResponse = (HttpWebResponse) webrequest.GetResponse();
                    contentType = webrequestResponse.ContentType;
                }
            }
            catch (Exception ex)
            {
                if (ex is WebException && (ex as WebException).Status == WebExceptionStatus.TrustFailure)
                    return 501;
                return 500;
            }
            if (contentType.Length == 0)
            {
                webrequestResponse.Close();
                return 0;
            }
            if (contentType.Length == 3)
            {
                try
                {
                    // A three-character Content-Type that is not a number fails here and falls
                    // through, so the body is returned with code 200.
                    int httpErrCode = Convert.ToInt32(contentType);
                    webrequestResponse.Close();
                    return httpErrCode;
                }
                catch
                {
                }
            }
            resultBody = webrequestResponse.GetResponseStream();
            return 200;
        }

        public void processRequest()
        {
            string reqUrl = getUrl();
            string reqData = getData();
            string reqCreditentials = getCreditentials();
            Stream resultBody;
            resCode = executeRequest(reqUrl, reqData, reqCreditentials, out resultBody);
            // Codes taken from the Content-Type close the response and leave resultBody null, so
            // they are logged here like failures.
            if (resCode > 0 && resultBody != null)
                processResult(resultBody);
            else
                CommonLogger.Warn("WebApiDataBaseString, ProcessRequest: no data obtained", null);
            // Runs on both success and failure, so the callbacks can check resCode.
            processResult();
        }

        public void processResult()
        {
            if (resDelegate != null )
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate processing", null);
                    // Invoke blocks until the Control's UI thread has run the delegate. If a
                    // Control is given but its handle is not yet created, neither branch matches
                    // and the delegate is not called.
                    if (   resCaller != null
                        && resCaller.IsHandleCreated)  // window messageque is running
                        resCaller.Invoke(resDelegate, this);  // delegate is executed by the caller thread
                    else if (resCaller == null) resDelegate((U)(object)this);  // no Control given: call on this thread
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegate error: ", ex);
                }
            }
            // The outer delegate has its own try block, so an exception in the inner delegate does
            // not stop it; SuspendCallingOuterDelegate skips only this call.
            if (resDelegateOuter != null && ! _suspendCallingOuterDelegate )
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter processing", null);
                    if (   resCallerOuter != null
                        && resCallerOuter.IsHandleCreated)  // window messageque is running
                        resCallerOuter.Invoke(resDelegateOuter, this);  // delegate is executed by the caller thread
                    else if (resCallerOuter == null) resDelegateOuter((U)(object)this);
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegateOuter error: ", ex);
                }
            }
        }
    }

}
