// Result (byte[] data) passed to the completion handlers of WebConnect's binary requests.
using System;

namespace RennoZa.Common.WebApiInterop
{
    public class SubmitBinCmdCompletedEventArgs : SubmitBaseCmdCompletedEventArgs<byte[]>
    {
        public SubmitBinCmdCompletedEventArgs(byte[] result, object token, Exception error)
            : base(result, token, error)
        { }
    }
}
