/*
 * Keeps a set of items keyed by their Id in step with three WinForms controls: an edit panel of
 * type P, a read-only view panel of type R, and a list of type T built from per-item views of type
 * S. The constructor creates all three, links each to one shared ItemsService and back to this
 * engine, and registers the two panels as service listeners; each list entry is registered when
 * its item is inserted. The items dictionary is guarded by a Mutex that outside code can also
 * take. currItem is the item shown in a panel and selectedItem the one last picked, and hiding
 * either panel clears currItem, so the action methods save data before hiding. Filtering and the
 * three-argument itemAddOrUpdate are hooks whose base versions do nothing or return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using RennoZa.Common.DataTypes;
using System.Threading;
using System.ComponentModel;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Enumerations;

namespace RennoZa.Common.UI
{
    /// <summary>
    /// Generic engine: P is the edit panel type, R the view panel type, S the per-item list entry
    /// type, T the list that holds S entries, and U the item type, which needs a parameterless
    /// constructor so new items can be created.
    /// </summary>
    public class GenericItemEngine<P, R, S, T, U> : IItemEngine<U> where P: GenericDisplay<U>, new() where R: GenericDisplay<U>, new() where S: GenericDisplay<U>, new() where T: GenericListDisplay<S, U>, new() where U: ItemCommon, new()
    {
        /// <summary>
        /// Raised with the picked item after a selection or after a panel is opened, and only when
        /// an item is set.
        /// </summary>
        public event ItemSelectedCallback<U> itemSelectedCallback;
        public IGlobalAccess AppGA { get; set; }
        public EventHandler<EventArgsCountChanged> ItemsCountChanged { get; set; }

        /// <summary>
        /// Lets callers lock the same mutex the engine uses around items; a Mutex is owned by the
        /// thread that took it, so ItemsMutRelease must be called on that same thread.
        /// </summary>
        public void ItemsMutWait()
        {
            itemsMut.WaitOne();
        }

        public void ItemsMutRelease()
        {
            itemsMut.ReleaseMutex();
        }
        protected Dictionary<string, U> items;
        protected Dictionary<string, U> historyItems;
        /// <summary>
        /// A Mutex can be taken again by the thread that already holds it, but each WaitOne then
        /// needs its own ReleaseMutex.
        /// </summary>
        protected Mutex itemsMut = new Mutex();// share for edit, view and list
        //
        protected ItemsService<U> itemService;
        //
        protected P itemEditDetails;
        //
        protected R itemViewDetails;
        //
        protected T itemListView;
        //
        private Control listParent = null;
        /// <summary>
        /// Host control into which the edit and view panels are placed when shown.
        /// </summary>
        private Control editsParent = null;
        /// <summary>
        /// Swaps out the host's idle content while a panel is shown; it is set only by the
        /// three-argument constructor.
        /// </summary>
        private IPlaceholder placeholder;

        public P Ed
        {
            get
            {
                return itemEditDetails;
            }

        }
        public R Vi
        {
            get
            {
                return itemViewDetails;
            }

        }

        public T Li
        {
            get
            {
                return itemListView;
            }

        }

        public Control ListParent
        {
            get
            {
                return listParent;
            }

            // Setting this also moves the list control into the new parent.
            set
            {
                listParent = value;
                itemListView.Parent = value;
            }
        }
        
        public Control EditsParent 
        { 
            get
            { 
                    return editsParent; 
            }

            set 
            {
                // Only stored; the panels move to the new host the next time they are shown.
                editsParent = value; 
            }
        }

        public IPlaceholder Placeholder
        {
            get
            {
                return placeholder;
            }
        }

        public Dictionary<string, U> Items
        {
            get
            {
                return items;
            }
        }

        public U SelectedItem
        {
            get
            {
                return selectedItem;
            }
        }

        /// <summary>
        /// currItem is what the edit or view panel works on; selectedItem is what was last picked
        /// in the list.
        /// </summary>
        protected U currItem;
        protected U selectedItem;

        /// <summary>
        /// The controls are created first so the service and the engine can be handed to them; the
        /// list is not a service listener itself, only its entries are.
        /// </summary>
        public GenericItemEngine()
        {
            items = new Dictionary<string, U>();
            historyItems = new Dictionary<string, U>();
            isViewRefreshSuspended = false;
            itemEditDetails = new P();
            itemViewDetails = new R();
            itemListView = new T();
            // Service
            itemService = new ItemsService<U>();
            itemEditDetails.setService(itemService);
            itemViewDetails.setService(itemService);
            itemListView.setService(itemService);
            itemService.AddListener(itemEditDetails);
            itemService.AddListener(itemViewDetails);
            // Engine!
            itemViewDetails.setEngine(this);
            itemEditDetails.setEngine(this);
            itemListView.setEngine(this);
            //
            showEdit(false);
            showView(false);
            itemListView.Dock = DockStyle.Fill;
            itemEditDetails.Dock = DockStyle.Fill;
            itemViewDetails.Dock = DockStyle.Fill;
            // list of force update handlers
            updaters = new List<forceUpdate>();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the list exists before ListParent moves it
        /// into listParent.
        /// </summary>
        public GenericItemEngine(Control listParent, Control editsParent, IPlaceholder editsPlaceholder):this()
        {
            ListParent = listParent;
            EditsParent = editsParent;
            this.placeholder = editsPlaceholder;
        }

        // Item selected, by clicking in items list, like highlight on views and so on
        public event ItemSelectedEvenHandler<U> ItemSelected;
        // Item show view by single click or double in item list view.
        public event ItemShowViewEvenHandler<U> ItemShowView;

        /// <summary>
        /// Changing the list view type asks the service to refresh every view, and only when the
        /// value really changes.
        /// </summary>
        EnumEngineListViewType listViewType = EnumEngineListViewType.elvtBase;

        public EnumEngineListViewType ListViewType
        {
            get
            {
                return listViewType;
            }
            set
            {
                if (listViewType != value)
                {
                    listViewType = value;
                    itemService.updateViews();
                }
            }
        }

        /// <summary>
        /// Only stored here; the engine's own sort calls do not read it.
        /// </summary>
        bool isSortSuspended = false;

        public bool IsSortSuspended
        {
            get
            {
                return isSortSuspended;
            }
            set
            {
                isSortSuspended = value;
            }
        }

        /**
          Bulk insert is needed, it was messing sort order with reconnects.
         */

        // suspend ListView
        public void suspendViewRefresh()
        {
            // While set, itemInsert skips its per-item view update and the update listeners, so a
            // bulk insert refreshes once at the end.
            isViewRefreshSuspended = true;
        }

        // resume view, after insert is done in items and RennoZaViews will return to ListView
        public void resumeViewRefresh()
        {
            // One full refresh covers every item inserted while refresh was suspended.
            isViewRefreshSuspended = false;
            updateViews();
        }
        // suspended
        public bool isSuspendedRefresh()
        {
            return isViewRefreshSuspended;
        }
        protected bool isViewRefreshSuspended;
        // update all sub-views
        public void updateViews()
        {
            itemService.updateViews();
        }
        
        // Sort Items manually
        public void SortItems()
        {
            itemListView.SortItems();
        }

        // Insert item to hash of item. item = with key 
        public virtual void itemInsert(U item, bool visible)
        {
            // A null item is ignored. Ids must be unique, because Dictionary.Add throws on a
            // duplicate key. The new list entry is registered with the service so later updates
            // reach it.
            if (item == null)
                return;

            itemsMut.WaitOne();
            items.Add(item.Id, item);
            itemsMut.ReleaseMutex();
            //
            itemService.AddListener(itemListView.addItem(item, visible, false, false));
            //
            if (!isViewRefreshSuspended)
            {
                // Refreshes only the new item's view, then lets registered listeners update, for
                // example button states.
                itemService.updateView(item.Id);
                doUpdateListeners();
            }
        }
        // update all listeners, who need refresh
        public void doUpdateListeners()
        {
            // Listeners run in the order they were added.
            foreach (forceUpdate f in updaters)
                f();
        }
        // add one listener to update list
        public void addUpdateListener(forceUpdate newForeceUpdate)
        {
            updaters.Add(newForeceUpdate);
        }
        // list of force update handlers
        private List<forceUpdate> updaters;
        /// <summary>
        /// Only one count-changed callback is kept; setting another replaces it, and doCountChanged
        /// does nothing when none is set.
        /// </summary>
        countChangedUpdate countChangedUpdater;
        public void setCountChangedListener(countChangedUpdate newCountChangedUpdate)
        {
            countChangedUpdater = newCountChangedUpdate;
        }

        public void doCountChanged()
        {
            if (countChangedUpdater != null)
                countChangedUpdater();
        }

        public void itemUpdateView(U item)
        {
            // The item must not be null, because its Id is read.
            itemService.updateView(item.Id);
        }

        public void itemUpdateEditData()
        {
            // When there is no current item nothing is saved. A current item not yet in items,
            // such as one made by startAddNew, is added under its Id with a visible list entry
            // that is registered with the service, before the edit panel writes its data back.
            if (currItem == null)
                return;

            itemsMut.WaitOne();
            if (currItem != null && items.ContainsKey(currItem.Id))
            {
                U item = items[currItem.Id];
            } else
            {
                if (currItem != null)
                {
                    //this happens
                    items.Add(currItem.Id, currItem);
                    itemService.AddListener(itemListView.addItem(currItem, true, true, false));
                }
            }
            itemsMut.ReleaseMutex();
            //
            itemEditDetails.updateThisData();
        }

        /// <summary>
        /// Empty hook in this class.
        /// </summary>
        public virtual void removeDeleted()
        {
        }

        public virtual void itemAddOrUpdate(U newItem)
        {
            // Visibility comes from the current categoryFilter; with the base filter method every
            // item starts hidden.
            bool visible = CalcItemVisiblityByFilter(newItem);
            itemAddOrUpdate(newItem, visible);
 
        }

        /// <summary>
        /// Empty here; derived engines supply the insert-or-update logic.
        /// </summary>
        public virtual void itemAddOrUpdate(U newItem, bool visible)
        {
        }

        /// <summary>
        /// Empty here as well.
        /// </summary>
        public virtual void itemAddOrUpdate(U newItem, bool visible, bool scrollToThisItem)
        {
        }

        public void itemUpdateEditView()
        {
            itemEditDetails.updateThisView();
        }

        public void itemUpdateViewView()
        {
            itemViewDetails.updateThisView();
        }
        /// <summary>
        /// Shows or hides the list entry for this item without changing items.
        /// </summary>
        public void itemListVisible(U item, bool visible)
        {
            itemListView.setVisible(item, visible);
        }

        // remove item by id
        public void itemRemove(U item)
        {
            // if null, return
            if (item == null)
                return;
            // if same as current item in edit view, set null
            if (currItem != null && currItem.Id == item.Id)
                currItem = null;
            // if highlited, disabled
            if (selectedItem != null && selectedItem.Id == item.Id)
                selectedItem = null;
            // find item
            S view = itemListView.getItem(item);
            // remove from service
            if (view != null)
            {
                // The list entry is unregistered from the service before it is removed from the
                // list. The item is removed from items even when it has no entry, and removing an
                // unknown Id does nothing.
                itemService.RemoveListener(view);
                itemListView.removeItem(item);
            }
            // finally remove from items hash or list
            itemsMut.WaitOne();
            items.Remove(item.Id);
            itemsMut.ReleaseMutex();
        }

        // remove current item
        public void itemRemoveCurr()
        {
            // nothing to do
            if (currItem == null)
                return;
            // call by item
            itemRemove(currItem);
            // destory reference
            currItem = null;
        }

        /*
         *  Remove all function, with flush to history function.
         */

        public void RemoveAllButSaveForHistory()
        {
            // A new enumerator is taken on each pass because removing from a Dictionary breaks an
            // enumerator already in use. Each item is copied into historyItems, so an Id already
            // there is overwritten. For two items A and B, the loop runs twice and leaves items
            // empty.
            itemsMut.WaitOne();
            while (items.Count > 0)
            {
                var enumerator = items.GetEnumerator();
                {
                    if (enumerator.MoveNext())
                    {
                        historyItems[enumerator.Current.Key] = enumerator.Current.Value;
                        itemListView.removeItem(enumerator.Current.Value);
                        items.Remove(enumerator.Current.Key);
                    }
                }

            }
            itemsMut.ReleaseMutex();
            // One refresh after the lock is released.
            itemService.updateViews();

        }


        public void RemoveAll()
        {
            // Same loop as the history variant, but the removed items are not kept.
            itemsMut.WaitOne();
            while (items.Count > 0)
            {
                var enumerator = items.GetEnumerator();
                {
                    if (enumerator.MoveNext())
                    {
                        itemListView.removeItem(enumerator.Current.Value);
                        items.Remove(enumerator.Current.Key);
                    }
                }

            }
            itemsMut.ReleaseMutex();
            // Previously saved history items are dropped the same way.
            while (historyItems.Count > 0)
            {
                var enumerator = historyItems.GetEnumerator();
                {
                    if (enumerator.MoveNext())
                    {
                        historyItems.Remove(enumerator.Current.Key);
                    }
                }

            }
            itemService.updateViews();

        }

        // find item by any id in that list or hash table
        public U itemFindById(string id)
        {
            // Returns null for an unknown id; the lock is released on both paths.
            itemsMut.WaitOne();
            if (items.ContainsKey(id))
            {
                itemsMut.ReleaseMutex();
                return items[id];
            }
            itemsMut.ReleaseMutex();
            return null;
        }

        // show / hide edits
        public virtual void showEdit(bool visible, String user = null)
        {
            // Showing does nothing when the panel is already in the host with currItem; hiding
            // does nothing when it is already detached and empty.
            if (itemEditDetails.Parent == null)
                itemEditDetails.Visible = false;

            if (visible)
            {
                if (itemEditDetails.Parent != null && 
                    itemEditDetails.Parent == editsParent &&
                    itemEditDetails.item != null && 
                    itemEditDetails.item == currItem)
                    return;
            }
            else
            {
                if (itemEditDetails.Parent == null && itemEditDetails.item == null)
                    return;
            }
            //
            if (visible)
            {
                // The placeholder is emptied only when the panel is first attached, not when it is
                // redisplayed.
                if (itemEditDetails.Parent == null)
                    emptyPlaceholder();
                    
                itemEditDetails.Parent = editsParent;
                itemEditDetails.item = currItem;
                itemEditDetails.updateThisView(user);
            }
            //
            itemEditDetails.Visible = visible;

            // Hiding clears the highlight, currItem and the panel's item, then detaches the panel.
            if (!visible)
            {
                // remove reference
                setHighlited(default(U));
                currItem = default(U);
                itemEditDetails.setItem(default(U));
                // extra logic not needed, but I just want to be sure
                itemEditDetails.Parent = null;
                itemEditDetails.Visible = false;
            }
        }

        /// <summary>
        /// Same show and hide logic as showEdit, for the read-only panel.
        /// </summary>
        public virtual void showView(bool visible)
        {
            if (itemViewDetails.Parent == null)
                itemViewDetails.Visible = false;

            if (visible)
            {
                if (itemViewDetails.Parent != null &&
                    itemViewDetails.Parent == editsParent &&
                    itemViewDetails.item != null &&
                    itemViewDetails.item == currItem)
                    return;
            }
            else
            {
                if (itemViewDetails.Parent == null && itemViewDetails.item == null)
                    return;
            }
            //
            if (visible)
            {
                if (itemViewDetails.Parent == null)
                    emptyPlaceholder();
                    
                itemViewDetails.Parent = editsParent;
                itemViewDetails.item = currItem;
                // When shown, currItem must not be null because FirstName is read; its FirstName
                // is passed on only when it is not empty.
                if (string.IsNullOrEmpty(currItem.FirstName))
                {
                    itemViewDetails.updateThisView();
                }
                else
                {
                    itemViewDetails.updateThisView(currItem.FirstName);
                }
            }
            //
            itemViewDetails.Visible = visible;

            if (!visible)
            {
                // remove reference
                setHighlited(default(U));
                // Hiding the view panel also clears currItem, just as hiding the edit panel does.
                currItem = default(U);
                itemViewDetails.item = default(U);
                // extra logic not needed, but I just want to be sure
                itemViewDetails.Parent = null;
                itemViewDetails.Visible = false;
            }
        }


        // get count or items
        public int getCount()
        {
            return items.Count;
        }

        // get current item
        public U getCurrItem()
        {
            // Returns null when nothing is current.
            if (currItem == null)
                return null;
            return currItem;
        }

        /// <summary>
        /// Both placeholder calls act on editsParent and need the placeholder given to the
        /// three-argument constructor.
        /// </summary>
        public void emptyPlaceholder()
        {
            placeholder.emptyPlaceholder(editsParent);
        }
        public void restorePlaceholder()
        {
            placeholder.restorePlaceholder(editsParent);
        }

        // start for adding new one
        public virtual void startAddNew(String user = null)
        {
            // Order matters: the placeholder is cleared, a fresh item becomes currItem, the edit
            // panel is attached showing it, and then the item is handed to the panel.
            emptyPlaceholder();
            currItem = new U();
            showEdit(true, user);
            itemEditDetails.setItem(currItem);
        }

        // check if user present in items
        public virtual bool IsUserPresent(string user)
        {
            // Base version reports no user.
            return false;
        }

        // OK button, update edit view, update itemService and edit engine items.
        public virtual void actionOK()
        {
            // Data must be saved first, because showEdit(false) clears currItem.
            itemUpdateEditData();

            // hide edit, clear selection
            showEdit(false);
            showView(false);
            // clear current item
            setHighlited(default(U));
            //
            itemService.updateViews();
            // unblock button appearance
            doUpdateListeners();
            restorePlaceholder();
        }

        /// <summary>
        /// Goes through itemUpdateEditData, which adds newItem to items and the list if its Id is
        /// new; newItem must not be null.
        /// </summary>
        public virtual void addNew(U newItem)
        {
            currItem = newItem;
            itemUpdateEditData();
            itemService.updateView(newItem.Id);
            doUpdateListeners();
        }

        // Apply button
        public virtual void actionApply()
        {
            // Saves like OK but keeps the edit panel open and currItem set.
            itemUpdateEditData();
            itemService.updateViews();
            // unblock button appearance
            doUpdateListeners();
        }

        // Cancel Button
        public virtual void actionCancel()
        {
            // hide edit, clear selection
            showEdit(false);
            // Hides both panels without saving; any edits left in the panel are dropped with it.
            showView(false);
            // clear current item
            setHighlited(default(U));
            restorePlaceholder();
        }

        // Delete Button
        public virtual void actionDelete()
        {
            // remove current item
            itemRemoveCurr();
            // hide edit, clear selection
            showEdit(false);
            showView(false);
            // unblock button appearance
            doUpdateListeners();
            restorePlaceholder();
        }

        // Undo Button
        public virtual void actionUndo()
        {
            // undo, and update views calls if visible
            itemUpdateEditView();
        }


        // double click on panel of item and view : default action - select item
        public virtual void selectItem(U item)
        {
            // A null item is allowed and simply clears currItem and selectedItem.
            if (item != null)
            {
                setHighlited(item);
            }

            currItem = item;
            selectedItem = item;
        
            // itemSelectedCallback is called only inside this branch, so it does not fire when
            // ItemSelected has no subscribers.
            if (ItemSelected != null)
            {
                ItemSelected(this);

                // inform store if selected
                if (itemSelectedCallback != null && selectedItem != null)
                    itemSelectedCallback(selectedItem);
            }
        }

        // double click on panel of item and view : default action - show view
        public virtual void showItemView(U item)
        {
            // currItem is set before showView because showView reads it.
            setHighlited(item);

            currItem = item;
            selectedItem = item;
            showView(true);

            if (ItemShowView != null)
            {
                ItemShowView(this);
            }
            // inform store if selected
            if (itemSelectedCallback != null && selectedItem != null)
                itemSelectedCallback(selectedItem);
        }

        // double click on panel of item and view : default action - show edit
        public virtual void showItemEdit(U item)
        {
            // Same as showItemView but opens the edit panel; it raises ItemShowView too.
            setHighlited(item);

            currItem = item;
            selectedItem = item;
            showEdit(true);
        
            if (ItemShowView != null)
            {
                ItemShowView(this);
            }
            // inform store if selected
            if (itemSelectedCallback != null && selectedItem != null)
                itemSelectedCallback(selectedItem);
        }

        // set color to hightligh
        public virtual void setHighlited(U item)
        {
            // Passing default(U) clears the highlight.
            itemListView.setHighlited(item);
        }

        // action delete from item view
        public virtual void ActionDelete(U item)
        {
            // at the moment only by ID
            if (selectedItem != null && selectedItem.Id == item.Id)
                selectedItem = default(U);

            // item must not be null, because its Id is read before itemRemove's own null check.
            itemRemove(item);
        }

        /*
         *  Filter New: Category, Profile, Phone Number etc.
         *  Filter function to apply, overridden in sub-classes (engines)
         *  Refresh will just apply it to items.
         */
        public void RefreshFilter()
        {
            // Layout is suspended so that all visibility changes are applied in one pass; only
            // list entries change, items is untouched.
            this.itemListView.SuspendLayout();
            foreach (var element in itemListView.views)
                element.Value.Visible = (CalcItemVisiblityByFilter(element.Value.item));
            this.itemListView.ResumeLayout(true);
        }

        // delete the items that the filter shows, from the database and from the list
        public void RemoveFiltered()
        {
            // Database rows are deleted first; then the matching items are copied into a list
            // under the lock, so itemRemove can change items without breaking the enumeration.
            DeleteDBItemsByFilter();
            itemsMut.WaitOne();
            List<U> shown = items.Values.Where(CalcItemVisiblityByFilter).ToList();
            itemsMut.ReleaseMutex();
            foreach (U item in shown)
                itemRemove(item);
        }

        // delete db items by filter
        protected virtual void DeleteDBItemsByFilter(U filter)
        {
        }

        // delete db items by filter
        protected void DeleteDBItemsByFilter()
        {
            // Deletes using the current categoryFilter.
            DeleteDBItemsByFilter(categoryFilter);
        }

        // visiblibilty calc
        protected bool CalcItemVisiblityByFilter(U item)
        {
           return CalcItemVisiblityByFilter(categoryFilter, item);
        }

        // visiblibilty calc
        protected virtual bool CalcItemVisiblityByFilter(U filter, U item)
        {
            // Base version hides everything; derived engines decide what a filter matches.
            return false;
        }

        // count items for filter
        public int CountByFilter(U filter)
        {
            // Counts list entries against the given filter without changing categoryFilter. For
            // example, with three entries of which two match, it returns 2.
            int res = 0;
            foreach (var element in itemListView.views)
            {
                if (CalcItemVisiblityByFilter(filter, element.Value.item))
                    res++;
            }
            return res;
        }

        // apply filter (will refresh also)
        public void ApplyFilter(U newFilter)
        {
            // Visibility is recalculated before sorting, so the sort runs on the newly filtered
            // list.
            categoryFilter = newFilter;
            //
            RefreshFilter();
            //
            SortItems();
        }

        // apply filter (will refresh also) with string! not U
        public virtual void ApplyFilter(String newFilter)
        {
        }

        // read from database to items
        public virtual void readFromDataBase()
        {
        }

        /// <summary>
        /// Filter criteria held as an item of type U; it stays null until ApplyFilter sets it.
        /// </summary>
        protected U categoryFilter;
    }
}
