/*
 * Defines the contract of a list engine that holds items keyed by string id, inserts, updates,
 * removes, filters and sorts them, and drives their view and edit displays. Listeners register
 * through addUpdateListener and setCountChangedListener and are called back through
 * doUpdateListeners and doCountChanged. ItemsMutWait and ItemsMutRelease form a wait and release
 * pair around access to Items. suspendViewRefresh and resumeViewRefresh likewise pair up, with
 * isSuspendedRefresh reporting the current state.
 */
using System;
using System.Collections.Generic;

using RennoZa.Common.History;
using System.Windows.Forms;
using RennoZa.Common.UI;
using RennoZa.Common.Enumerations;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Contacts;

namespace RennoZa.Common.Interfaces
{
    public delegate void forceUpdate();
    public delegate void countChangedUpdate();

    /// <summary>
    /// The new() constraint lets engine code construct a blank U itself, and U must derive from
    /// ItemCommon.
    /// </summary>
    public interface IItemEngine<U>
        where U : ItemCommon, new()
    {
        Dictionary<string, U> Items { get; }

        System.EventHandler<EventArgsCountChanged> ItemsCountChanged { get; set; }

        void itemInsert(U item, bool visible);
        void doUpdateListeners();

        void addUpdateListener(forceUpdate newForeceUpdate);

        void setCountChangedListener(countChangedUpdate newCountChangedUpdate);
        void doCountChanged();

        bool IsSortSuspended { get; set; }

        void updateViews();
        
        void itemUpdateView(U item);
        void itemUpdateEditData();
        void itemUpdateEditView();
        void itemUpdateViewView();

        void itemAddOrUpdate(U newItem);
        void itemAddOrUpdate(U newItem, bool visible);
        void itemListVisible(U item, bool visible);
        void itemRemove(U item);
        void itemRemoveCurr();
        void RemoveAll();
        void RemoveAllButSaveForHistory();

        EnumEngineListViewType ListViewType { get; set; }

        void ItemsMutWait();

        void ItemsMutRelease();

        U itemFindById(string id);

        void showEdit(bool visible, string user = null);
        void showView(bool visible);

        int getCount();

        U getCurrItem();
        U SelectedItem { get; }

        void emptyPlaceholder();
        void restorePlaceholder();

        void suspendViewRefresh();
        void resumeViewRefresh();
        bool isSuspendedRefresh();

        void startAddNew(string user = null);

        bool IsUserPresent(string user);

        void actionOK();
        void actionApply();
        void actionCancel();
        void actionDelete();
        void actionUndo();

        void selectItem(U item);

        void showItemView(U item);
        void showItemEdit(U item);

        void setHighlited(U item);

        void ActionDelete(U item);

        void RefreshFilter();
        void RemoveFiltered();
              
        /// <summary>
        /// Filtering takes either a U instance or plain text.
        /// </summary>
        void ApplyFilter(U newFilter);
        void ApplyFilter(string newFilter);
        
        void SortItems();

        void addNew(U newItem);

        void readFromDataBase();

        /// <summary>
        /// Settable link to main-view actions, so an engine can start calls, chats or deletions
        /// through IGlobalAccess.
        /// </summary>
        IGlobalAccess AppGA { get; set; } 
    }
}
