/*
 * Plain data holder for a history group; the call type defaults to not specified and the strings
 * default to empty.
 */
using System;

namespace RennoZa.Common.History
{
    public class HistoryDataItemGroup
    {
        public DateTime DateAdded;
        public CallTypeE CallType = CallTypeE.CtNotSpecified;
        public string ID = "";
        public string DisplayName = "";
        public string ContactID = "";
    }
}
