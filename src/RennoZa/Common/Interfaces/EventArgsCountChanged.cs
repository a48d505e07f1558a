/*
 * Event data carrying one integer count, fixed at construction and then only readable through
 * Count.
 */
using System;

namespace RennoZa.Common.Interfaces
{
    public class EventArgsCountChanged: EventArgs
    {
        int count;
        public EventArgsCountChanged(int newCount)
        {
            count = newCount;
        }
        public int Count
        {
            get { return count; }
        }
    }
}
