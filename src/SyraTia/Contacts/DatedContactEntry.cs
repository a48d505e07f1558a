/*
 * Pairs an item type and id with a timestamp so that entries sort by time, earliest first.
 */
using System;
using RennoZa.GarsaRo.Contacts;

namespace SyraTia.Contacts
{
    internal partial class DatedContactEntry : IComparable
    {
        public EItemType ItemType;
        public DateTime Time;
        public int Id;

        private DatedContactEntry()
        {
        }

        public DatedContactEntry(EItemType b, DateTime c, int d)
        {
            ItemType = b;
            Time = c;
            Id = d;
        }

        public int CompareTo(object b)
        {
            DateTime c;
            // A null or non-entry argument makes the cast null, so reading Time throws and the
            // catch returns 1.
            try
            {
                c = (b as DatedContactEntry).Time;
            }
            catch
            {
                return 1;
            }
            // For example, this entry at 10:00 compared with one at 9:00 returns 1, which places
            // this entry later.
            if (c.Ticks < Time.Ticks)
            {
                return 1;
            }
            else if (c.Ticks == Time.Ticks)
            {
                return 0;
            }
            return -1;
        }
    }
}
