using System;

namespace SyraTia.Contacts
{
    /// <summary>
    /// The contact details panel lists recent calls and messages with this entry under the name RecentItem
    /// (global alias): Date is the time, Count the number of entries merged into it (one line per day).
    /// </summary>
    internal partial class DatedContactEntry
    {
        public DateTime Date
        {
            get { return Time; }
            set { Time = value; }
        }

        public int Count
        {
            get { return Id; }
            set { Id = value; }
        }
    }
}
