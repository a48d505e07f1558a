using System;
using log4net;
namespace RennoZa.Common.WebApiInterop
{
    ///<summary>
    /// Class for results passed to completion handlers of asyn requests.
    ///</summary>
    public class SubmitStrCmdCompletedEventArgs : SubmitBaseCmdCompletedEventArgs<string>
    {
        /// <summary>
        /// Only fixes the result type to string; all three arguments pass unchanged to the base.
        /// </summary>
        public SubmitStrCmdCompletedEventArgs(string result, object token, Exception error)
            : base(result, token,  error)
        {}
    }
}
