/*
 * Keeps an in-memory history list in step with the SQLite history store, building on a generic
 * item engine that owns the item dictionary, list view, filter and listeners. Adds and updates
 * change the dictionary under a mutex, write to the store, then refresh the view, the listeners
 * and the filter. Filtering compares items with a HistoryDataItem whose empty or zero fields match
 * anything, and the count helpers reuse that filter. Loading clears the in-memory list and
 * re-inserts each stored row while view refresh is suspended.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RennoZa.Common.Interfaces;
using RennoZa.Common.UI;
using System;

namespace RennoZa.Common.History
{
    public class HistoryEngine<P, R, S, T> : GenericItemEngine<P, R, S, T, HistoryDataItem>
        where P : HistoryItemDisplayBase, new()
        where R : HistoryItemDisplayBase, new()
        where S : HistoryItemDisplayBase, new()
        where T : GenericListDisplay<S, HistoryDataItem>, new()
    {
        /// <summary>
        /// Exposed only through ContactFinder; nothing in this class reads it.
        /// </summary>
        protected IContactFinder contactFinder = null;

        public HistoryEngine() : base()
        {
        }

        public HistoryEngine(Control listParent, Control editsParent, IPlaceholder editsPlaceholder) : 
            base(listParent, editsParent, editsPlaceholder)
        {
        }

        public IContactFinder ContactFinder
        {
            get { return contactFinder; }
            set { contactFinder = value; }
        }

        /// <summary>
        /// Writes whatever currItem holds, so it depends on itemAddOrUpdate having set that field
        /// first; a null currItem skips the write.
        /// </summary>
        protected virtual void DBUpdateHistoryItem()
        {
            if (currItem != null)
            {
                SQLite3History.getInstance().updateHistoryItem(currItem);
            }
        }

        protected virtual void DBDeleteHistoryItem(HistoryDataItem item)
        {
            if (item != null)
            {
                SQLite3History.getInstance().deleteHistoryItem(item);
            }
        }

        protected virtual void DBDeleteCallTypeHistoryItems(CallTypeE callType)
        {
            SQLite3History.getInstance().deleteFilteredHistoryItems(callType);
        }

        /// <summary>
        /// A known Id is copied into the existing instance, so the list row and listeners keep the
        /// same object; an unknown one becomes currItem, is stored and gets a new list row whose
        /// listener is registered.
        /// </summary>
        public override void itemAddOrUpdate(HistoryDataItem newItem, bool visible)
        {
            itemsMut.WaitOne();
            try
            {
            if ((newItem != null) && (items.ContainsKey(newItem.Id)))
            {
                var currItem = items[newItem.Id];
                newItem.CopyTo(currItem);
                this.currItem = currItem;
            }
            else
            {
                this.currItem = newItem;
                items.Add(currItem.Id, currItem);
                itemService.AddListener(itemListView.addItem(currItem, true, false, false));
            }
            }
            finally
            {
            itemsMut.ReleaseMutex();
            }
            itemUpdateView(currItem);

            DBUpdateHistoryItem();

            itemUpdateView(currItem);
            doUpdateListeners();

            RefreshFilter();
        }

        public override void ActionDelete(HistoryDataItem item)
        {
            // The base engine removes the item first, then the stored row is deleted.
            base.ActionDelete(item);
            DBDeleteHistoryItem(item);
        }

        protected override bool CalcItemVisiblityByFilter(HistoryDataItem filter, HistoryDataItem item)
        {
            if (filter != null)
            {
                // CtAll matches every item whatever the other fields hold.
                if (filter.CallType == CallTypeE.CtAll)
                    return true;

                // Each field matches anything when empty: null or empty Address or Details,
                // CtNotSpecified, or zero Duration. A filter with only CallType CtCallMissed keeps
                // every missed call.
                if ((string.IsNullOrEmpty(filter.Address) || (filter.Address == item.Address)) &&
                    (CallTypeE.CtNotSpecified == filter.CallType || filter.CallType == item.CallType)
                    && (string.IsNullOrEmpty(filter.Details) || filter.Details == item.Details) &&
                    (TimeSpan.Zero == filter.Duration || filter.Duration == item.Duration))
                    return true;
                return false;
            }

            // With no filter, every item is visible.
            return true;
        }

        protected override void DeleteDBItemsByFilter(HistoryDataItem filter)
        {
            // Only the filter's call type reaches the store; address, details and duration play no
            // part in the delete.
            SQLite3History.getInstance().deleteFilteredHistoryItems(filter.CallType);
        }

        public virtual void ApplyFilterByCallType(CallTypeE callType)
        {
            var filter = new HistoryDataItem();
            filter.CallType = callType;
            ApplyFilter(filter);
        }
 
        public CallTypeE GetFilter()
        {
            return categoryFilter.CallType;
        }

        public int CountByCallType(CallTypeE callType)
        {
            // Only the call type is set; the other fields keep their HistoryDataItem defaults.
            var filter = new HistoryDataItem();
            filter.CallType = callType;
            return CountByFilter(filter);
        }

        public virtual bool IsMissedCallPresent()
        {
            // True when at least one item counts as a missed call.
            return 0 < CountByCallType(CallTypeE.CtCallMissed);
        }

        public override void readFromDataBase()
        {
            SQLite3History sqlHistory = SQLite3History.getInstance();
            sqlHistory.updateHistoryTable();
            suspendViewRefresh();
            // RemoveAll is repeated until getCount reports zero.
            while (getCount() > 0)
            {
                RemoveAll();
            }

            // getHistoryCount is read again on each pass, and DoEvents lets the window handle
            // messages during a long load.
            for (int i = 0; i < sqlHistory.getHistoryCount(); i++)
            {
                itemInsert(sqlHistory.getHistoryItemAtInd(i,EHistoryTableType.httCurrentHistory), true);
                // and yet, we must update it...
                Application.DoEvents();
            }
            // The filter is applied again after refresh resumes, so it covers the newly loaded
            // items.
            resumeViewRefresh();

            RefreshFilter();
        }
    }
}
