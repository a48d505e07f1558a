// The command kinds and the queued command data that WebConnect hands to its worker thread.
using System;
using System.Net;

namespace RennoZa.Common.WebApiInterop
{
    public static class WebConnectTypes
    {
        public enum CmdType
        {
            CMD_DOWNLOAD,
            CMD_UPLOAD
        }

        public class SubmitCmdAsyncMethodImplData
        {
            private readonly CmdType cmd;
            private readonly Type payloadType;
            private readonly string address;
            private readonly object uploadData;
            private readonly WebHeaderCollection headers;
            private readonly object userToken;
            private readonly object cbAction;
            private object result;

            public SubmitCmdAsyncMethodImplData(CmdType cmd, Type payloadType, string address, object uploadData,
                                                WebHeaderCollection headers, object userToken, object cbAction)
            {
                this.cmd = cmd;
                this.payloadType = payloadType;
                this.address = address;
                this.uploadData = uploadData;
                this.headers = headers;
                this.userToken = userToken;
                this.cbAction = cbAction;
            }

            public Exception Error { get; set; }
            public CmdType CmdType() { return cmd; }
            public Type PayloadType() { return payloadType; }
            public string Address() { return address; }
            public object UploadData() { return uploadData; }
            public WebHeaderCollection Headers() { return headers; }
            public object UserToken() { return userToken; }
            public object CbAction() { return cbAction; }
            public object Result() { return result; }
            public void SetResult(object value) { result = value; }
        }
    }
}
