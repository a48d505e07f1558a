/*
 * Event data holding a typed result, an opaque caller token and an exception, each set once by the
 * constructor and read-only to handlers afterwards.
 */
using System;
using DataModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RennoZa.Common.WebApiInterop
{
    public class SubmitBaseCmdCompletedEventArgs<T> : EventArgs
    {
        public T Result { get; private set; }
        public object Token { get; private set; }
        public Exception Error { get; private set; }

        public SubmitBaseCmdCompletedEventArgs(T result, object token, Exception error)
        {
            Result = result;
            Token = token;
            Error = error;
        }
    }
} 
