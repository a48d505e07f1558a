using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RennoZa.Common.DataTypes;
using System.Collections.Concurrent;

namespace RennoZa.Common.UI
{
    /// <summary>
    /// Interface to display list of GenericItems. U: type of items, T: type of views.
    /// Use AnchorLayout.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class GenericListDisplay<T, U> : DevExpress.XtraEditors.XtraScrollableControl
        where T : GenericDisplay<U>, new()
        where U : ItemCommon, new()
    {
        private ItemsService<U> srv;

        /// <summary>
        /// Engine for items.
        /// </summary>
        protected Interfaces.IItemEngine<U> engine;


        /// <summary>
        /// Constructor.
        /// </summary>
        public GenericListDisplay()
        {
            InitializeComponent();
            views = new Dictionary<string, T>();
            this.DoubleBuffered = true;
        }


        /// <summary>
        /// Selects view or deselects all views.
        /// </summary>
        /// <param name="item">Item fo selection. Null, if you want to deselect all in list.</param>
        public void setHighlited(U item)
        {
            foreach (KeyValuePair<string, T> gd1 in views)
            {
                T gd = gd1.Value;
                gd.Highlited = false;
            }

            if (item == null)
            {
                return;
            }

            T gdContainer = getItem(item);
            if (gdContainer != null)
            {
                gdContainer.Highlited = true;
            }
        }

        /// <summary>
        /// Get item.
        /// </summary>
        /// <param name="item">Item for searching</param>
        /// <returns>Found item.</returns>
        public virtual T getItem(U item)
        {
            try
            {
                return views[item.Id];
            }
            catch { return default(T); }
        }

        /// <summary>
        /// Sets visible a particular item.
        /// </summary>
        /// <param name="item">Item to set.</param>
        /// <param name="visible">Visible or invisible - see param.</param>
        public void setVisible(U item, bool visible)
        {
            try
            {
                T td = views[item.Id];
                td.Visible = visible;
            }
            catch { }
        }

        /// <summary>
        /// Sets items parrent.
        /// </summary>
        /// <param name="newParent">New parent container.</param>
        public void setParent(Control newParent)
        {
            if (this.Parent != newParent)
            {
                this.Parent = newParent;
            }
        }

        /// <summary>
        /// Sets engine.
        /// </summary>
        /// <param name="engine">Engine.</param>
        public void setEngine(Interfaces.IItemEngine<U> engine)
        {
            if (this.engine != engine)
            {
                this.engine = engine;
            }
        }


        /// <summary>
        /// Items views.
        /// </summary>
        public Dictionary<string, T> views;

        /// <summary>
        /// Deselects all items.
        /// </summary>
        public void deselectAll()
        {
            setHighlited(null);
        }

        /// <summary>
        /// Adds new item.
        /// </summary>
        /// <param name="item">Item to adding.</param>
        /// <param name="visible">Visible after adding.</param>
        /// <param name="insertSorted">Insert into right position if a list will be sorting.</param>
        /// <param name="scrollToThisItem">Scroll down to this item.</param>
        /// <returns>Adding item.</returns>
        public virtual T addItem(U item, bool visible,
            bool insertSorted = false, bool scrollToThisItem = false)
        {
            T td = new T();
            td.setItem(item);
            td.Parent = this;
            td.Visible = visible;
            td.BringToFront();
            td.Dock = DockStyle.Top;
            td.setEngine(engine);

            if (views.ContainsKey(item.Id))
            {
                T oldView = views[item.Id];
                oldView.Parent = null;
                oldView.Dispose();
                views.Remove(item.Id);
            }

            if (!insertSorted)
            {
                views.Add(item.Id, td);
            }
            else
            {
                try
                {
                    bool added = true;
                    Dictionary<string, T> list = new Dictionary<string, T>(views.Count + 1);
                    foreach (var tempPair in views)
                    {
                        if (String.Compare(tempPair.Value.item.FirstName, item.FirstName) >= 0
                            && added)
                        {
                            list.Add(item.Id, td);
                            added = false;
                        }
                        list.Add(tempPair.Key, tempPair.Value);
                    }

                    if (added)
                    {
                        list.Add(item.Id, td);
                    }
                    views.Clear();

                    foreach (var tempPair in list)
	                {
		                views.Add(tempPair.Key, tempPair.Value);
	                }
                }
                catch (Exception) { views.Add(item.Id, td); }
            }

            //sorting after adding:
            if (!engine.IsSortSuspended)
            {
                SortItems();
            }

            if (engine.ItemsCountChanged != null)
            {
                engine.ItemsCountChanged(this,
                    new Interfaces.EventArgsCountChanged(this.views.Count));
            }

            if (scrollToThisItem)
            {
                ScrollControlIntoView(td);
            }
            return td;
        }

        private bool fsortDesc = false;

        /// <summary>
        /// Sorting in descending order.
        /// </summary>
        public bool IsSortDesc
        {
            get { return fsortDesc; }
            set { fsortDesc = value; SortItems(); }
        }

        /// <summary>
        /// Sorts the views by their items, in descending order when IsSortDesc; the first is shown on top.
        /// </summary>
        public void SortItems()
        {
            List<KeyValuePair<string, T>> sorted = views.ToList();
            sorted.Sort((a, b) => fsortDesc ? b.Value.item.CompareTo(a.Value.item) : a.Value.item.CompareTo(b.Value.item));
            SuspendLayout();
            views.Clear();
            foreach (var pair in sorted)
            {
                views.Add(pair.Key, pair.Value);
                pair.Value.BringToFront();
            }
            ResumeLayout(true);
        }

        /// <summary>
        /// Deletes item.
        /// </summary>
        /// <param name="item">Item for deleting.</param>
        public virtual void removeItem(U item)
        {
            T td;
            try
            {
                td = views[item.Id];
            }
            catch { return; }
            td.Parent = null;
            td.Dispose();
            views.Remove(item.Id);
            if (engine.ItemsCountChanged != null)
            {
                engine.ItemsCountChanged(this,
                    new Interfaces.EventArgsCountChanged(this.views.Count));
            }
        }

        /// <summary>
        /// Sets items service.
        /// </summary>
        /// <param name="newItemService">New service.</param>
        public void setService(ItemsService<U> newItemService)
        {
            srv = newItemService;
        }
    }
}
