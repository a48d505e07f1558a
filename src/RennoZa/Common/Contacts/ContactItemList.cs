/*
 * Keeps a list of contact items whose Rank values are renumbered to match their list positions
 * after each add, remove or update, so rank and index coincide. Setting Primary clears the Primary
 * flag on every other item, and lookups return null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoZa.Common.SipData;

namespace RennoZa.Common.Contacts
{
    public class ContactItemList<T> : IEnumerable<T> where T : ContactItem
    {
        /// <summary>
        /// The list order becomes each item's Rank once recalculateRank runs.
        /// </summary>
        List<T> items;

        public ContactItemList()
        {
            items = new List<T>();
        }

        public T Primary
        {
            get { return GetPriItem(); }
            set { SetPriItem(value); }
        }

        public void Sort(Comparison<T> comparison)
        {
            if (items == null)
                return;
            items.Sort(comparison);   
        }

        /// <summary>
        /// Example: items A, B, C and B passed in gives A false, B true, C false; passing null or
        /// an item not in the list clears every flag.
        /// </summary>
        protected void SetPriItem(T primary)
        {
            foreach (T item in items)
                item.Primary = (item == primary);
        }
        /// <summary>
        /// Returns the first flagged item, or null when none is flagged or the list is empty.
        /// </summary>
        protected T GetPriItem()
        {
            foreach (T item in items)
                if (item.Primary)
                    return item;
            return null;
        }
        public T itemAt(int ind)
        {
            if (ind >= 0 && ind < items.Count())
                return items[ind];
            return null;
        }
        /// <summary>
        /// Works as a rank lookup only because recalculateRank keeps each Rank equal to its index.
        /// </summary>
        public T itemByRank(int rank)
        {
            return itemAt(rank);
        }
        public int Count()
        {
            return items.Count();
        }
        /// <summary>
        /// Opens a gap for an insert: ranks 0, 1, 2 with rank 1 become 0, 2, 3.
        /// </summary>
        public void incrementRanksAbove(int rank)
        {
            for (int i = 0; i < items.Count(); i++)
            {
                T item = items[i];
                if (item.Rank >= rank)
                    items[i].Rank++;
            }

        }
        public void recalculateRank()
        {
            for (int i = 0; i < items.Count(); i++)
            {
                T item = items[i];
                item.Rank = i;
            }
        }

        /// <summary>
        /// Example: ranks 0, 1, 2 and a new item at rank 1 give existing ranks 0, 2, 3 before the
        /// add; after sorting, all four are renumbered 0 to 3.
        /// </summary>
        public void itemAdd(T item)
        {
            incrementRanksAbove(item.Rank);
            items.Add(item);
            items.Sort();
            recalculateRank();
        }
        public void itemAddEnd(T item)
        {
            // A rank equal to the count falls after every existing rank, so no gap is needed.
            item.Rank = items.Count();
            items.Add(item);
            items.Sort();
            recalculateRank();
        }
        public void itemRemove(T item)
        {
            items.Remove(item);
            recalculateRank();
        }
        public void Clear()
        {
            while (items.Count() > 0)
                items.RemoveAt(0);
        }
        /// <summary>
        /// An item not yet in the list is added; either way the list is re-sorted and renumbered,
        /// so a changed item moves to its new position.
        /// </summary>
        public void itemUpdate(T item)
        {
            int ind = items.IndexOf(item);
            if (ind < 0)
                itemAdd(item);
            items.Sort();
            recalculateRank();
        }
        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

    }
}
