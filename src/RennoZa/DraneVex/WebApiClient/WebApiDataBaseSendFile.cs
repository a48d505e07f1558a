/*
 * Uploads one file to a web API with WebClient and reports progress and the outcome to up to two
 * callback pairs. A subclass supplies the URL, the file path, the query data and a parser for long
 * response bodies. processRequest starts the asynchronous upload, and WebClient's progress and
 * completion events then set the progress factor or result code and call processProgressResult or
 * processResult. These hand this object, as U, to an inner and then an outer delegate, marshalling
 * each to its Control's thread when a Control is given.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using RennoZa.Common.Logger;

namespace RennoZa.DraneVex.WebApiClient
{
    /// <summary>
    /// Handlers receive this object itself as U, so U must be a type this instance can be cast to;
    /// otherwise the call fails and is only logged as a warning.
    /// </summary>
    public abstract class WebApiDataBaseSendFile<U> : WebApiDataBase, IWebRequest
    {
        /// <summary>
        /// Last reported upload progress as a fraction, e.g. 50 percent gives 0.5.
        /// </summary>
        double progresFactor;
        Action<U> innerDelegate;
        Control innerCaller;
        Action<U> outerDelegate;
        Control outerCaller;

        protected abstract string getUrl();
        protected abstract string getFile();
        protected abstract string getData();
        /// <summary>
        /// Turns a response body that is not a short integer into a result code; called for bodies
        /// longer than three characters and for short ones that do not parse.
        /// </summary>
        protected abstract int processResult(string resultBody);

        /// <summary>
        /// Must be called before processRequest for the outcome to reach anyone; a null delegate is
        /// skipped, and a null Control makes the delegate run on whichever thread reports the
        /// event.
        /// </summary>
        public void setResultHandlers(Action<U> innerDelegate, Control innerCaller, Action<U> outerDelegate, Control outerCaller)
        {
            this.innerDelegate = innerDelegate;
            this.innerCaller = innerCaller;
            this.outerDelegate = outerDelegate;
            this.outerCaller = outerCaller;
        }
        public double ProgresFactor
        {
            get { return progresFactor; }
        }
        public Action<U> OuterDelegate
        {
            get { return this.outerDelegate; }
        }

        public Control OuterCaller
        {
            get { return this.outerCaller; }
        }

        Action<U> innerProgressDelegate;
        Control innerProgressCaller;
        Action<U> outerProgressDelegate;
        Control outerProgressCaller;
        public void setProgressHandlers(Action<U> innerProgressDelegate, Control innerProgressCaller, Action<U> outerProgressDelegate, Control outerProgressCaller)
        {
            this.innerProgressDelegate = innerProgressDelegate;
            this.innerProgressCaller = innerProgressCaller;
            this.outerProgressDelegate = outerProgressDelegate;
            this.outerProgressCaller = outerProgressCaller;
        }
        public Action<U> OuterProgressDelegate
        {
            get { return this.outerProgressDelegate; }
        }

        public Control OuterProgressCaller
        {
            get { return this.outerProgressCaller; }
        }
        /// <summary>
        /// When true, both outer delegates are skipped for results and progress, while the inner
        /// ones still run.
        /// </summary>
        bool suspendCallingOuterDelegate = false;
        public bool SuspendCallingOuterDelegate
        {
            get { return suspendCallingOuterDelegate; }
            set { suspendCallingOuterDelegate = value; }
        }
        private void wc_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            if (e.Error != null) { this.resCode = 500; processResult(); return; }  // no answer: e.Result would throw
            // The body is decoded as ASCII. A body of up to three characters is first tried as a
            // plain integer code, e.g. "200" sets resCode to 200, while "ok" makes Convert.ToInt32
            // throw and goes to processResult(resBody).
            Char[] chars = new Char[Encoding.ASCII.GetCharCount(e.Result, 0, e.Result.Length)];
            Encoding.ASCII.GetChars(e.Result, 0, e.Result.Length, chars, 0);

            string resBody = new string(chars);
            if (String.IsNullOrEmpty(resBody))
                this.resCode = 0;
            if (resBody.Length <= 3)
            {
                int iRes = 0;
                try { iRes = Convert.ToInt32(resBody); this.resCode = iRes; }
                catch { this.resCode = processResult(resBody); }
            }
            else this.resCode = processResult(resBody);

            processResult();
        }
        private void wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Example: 75 percent gives 0.75, read by handlers through ProgresFactor.
            this.progresFactor = (double)e.ProgressPercentage / 100;
            processProgressResult();
        }
        public void processRequest()
        {
            WebClient wc = new WebClient();
            wc.UploadProgressChanged += wc_UploadProgressChanged;
            wc.UploadFileCompleted += wc_UploadFileCompleted;
            // Add credentials to request:
            wc.Credentials = new NetworkCredential(user, password);

            // getUrl is converted outside the try, so a malformed URL throws out of this method
            // instead of giving a result code.
            string file = getFile();
            Uri url = new Uri(getUrl());
            FileStream streamToUpload;
            string postData = "?" + getData();

            try
            {
                // The file is opened and closed at once to check it can be read; if that, the
                // content type lookup or starting the upload throws, resCode becomes 407 and
                // handlers are called straight away.
                streamToUpload = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                streamToUpload.Dispose();
                string fileContentType = GetContentType(file);
                wc.Headers.Add("Content-Type", fileContentType);

                // Resolving "?" plus the data against the base keeps its path and replaces its
                // query, e.g. a base path /api/upload with ?id=5 gives /api/upload?id=5.
                Uri completeUrl = new Uri(url, postData);
                // Returns at once; the result arrives later through wc_UploadFileCompleted.
                wc.UploadFileAsync(completeUrl, file);
            }
            catch
            {
                this.resCode = 407;
                processResult();
            }
        }
        public void processProgressResult()
        {
            // Unlike processResult, a given Control is used without checking IsHandleCreated, so
            // if its handle does not exist yet Invoke throws and the exception is logged.
            if (innerProgressDelegate != null)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessProgressRequest: resDelegate processing", null);
                    // Control.Invoke runs the delegate on the Control's thread and blocks until it
                    // finishes.
                    if (innerProgressCaller != null)
                        innerProgressCaller.Invoke(innerProgressDelegate, new object[] { this });
                    else innerProgressDelegate((U)(object)this);  // no Control given: call on this thread
                    CommonLogger.Debug("WebApiDataProfile, ProcessProgressRequest: resDelegate finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessProgressRequest: resDelegate error: ", ex);
                }
            }
            if (outerProgressDelegate != null && !suspendCallingOuterDelegate)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessProgressRequest: resDelegateOuter processing", null);
                    if (outerProgressCaller != null)
                        outerProgressCaller.Invoke(outerProgressDelegate, new object[] { this });
                    else outerProgressDelegate((U)(object)this);
                    CommonLogger.Debug("WebApiDataProfile, ProcessProgressRequest: resDelegateOuter finished", null);

                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessProgressRequest: resDelegateOuter error: ", ex);
                }
            }
        }
        public void processResult()
        {
            // An exception in the inner delegate is logged and does not stop the outer one.
            if (innerDelegate != null)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate processing", null);
                    // If a Control was given but its handle is not created yet, the delegate is
                    // skipped instead of being called on this thread.
                    if (innerCaller != null && innerCaller.IsHandleCreated)
                        innerCaller.Invoke(innerDelegate, new object[] { this });
                    else if (innerCaller == null) innerDelegate((U)(object)this);  // no Control given: call on this thread
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegate finished", null);
                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegate error: ", ex);
                }
            }
            if (outerDelegate != null && !suspendCallingOuterDelegate)
            {
                try
                {
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter processing", null);
                    if (outerCaller != null && outerCaller.IsHandleCreated)
                        outerCaller.Invoke(outerDelegate, new object[] { this });
                    else if (outerCaller == null) outerDelegate((U)(object)this);
                    CommonLogger.Debug("WebApiDataProfile, ProcessRequest: resDelegateOuter finished", null);

                }
                catch (Exception ex)
                {
                    CommonLogger.Warn("WebApiDataProfile, ProcessRequest: resDelegateOuter error: ", ex);
                }
            }

        }
        /// <summary>
        /// Case-insensitive; for the first group the type is built from the extension without its
        /// dot, e.g. "Photo.PNG" gives "image/png", and an unlisted or absent extension gives
        /// "unknown".
        /// </summary>
        public static string GetContentType(string fileName) {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            string type;
            switch (extension) {
                case ".gif":
                case ".png": case ".jpeg":
                    type = "image/" + extension.Substring(1);
                    break;
                case ".jpg":
                    type = "image/jpeg";
                    break;
                case ".mov":
                    type = "video/quicktime";
                    break;
                case ".avi":
                case ".mp4":
                    type = "video/mp4";
                    break;
                case ".m4v":
                    type = "video/x-m4v";
                    break;
                case ".3gpp": 
                    type="video/3gpp";
                    break;
                case ".mpeg": case ".3gp":
                case ".wav":
                case ".amr":
                    type = "audio/" + extension.Substring(1);
                    break;
                case ".aif": case ".aiff": case ".aifc":
                    type = "audio/aiff";
                    break;
                case ".mp3":
                    type = "audio/wav";   
                    break;
                        
                default: type="unknown";
                    break;
            }
            return type;
        }
        /// <summary>
        /// Buckets by category substring, e.g. "clip.mov" gives "video/quicktime" and so 1;
        /// "unknown" gives 3.
        /// </summary>
        public static int GetContentTypeInt(string fileName)
        {
            string strType = GetContentType(fileName);
            if (strType.Contains("image")) return 0;
            if (strType.Contains("video")) return 1;
            if (strType.Contains("audio")) return 2;
            return 3;
        }
    }
}
