/*
 * Base control that shows one item of type U and passes each edit action to an attached engine, so
 * derived displays only have to render. A caller sets the item with setItem, the engine with
 * setEngine and, if needed, the items service with setService. The action methods then forward to
 * the engine, passing the held item where the engine needs it. Refresh, data and highlight drawing
 * happen in virtual hooks that do nothing here and are overridden by subclasses. itemViewUpdate
 * and the Highlited setter are the entry points that trigger those hooks.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using RennoZa.Common.Interfaces;
using RennoZa.Common.DataTypes;



namespace RennoZa.Common.UI
{
    public class GenericDisplay<U> : XtraUserControl, IItemListener<U> where U : ItemCommon, new()
    {

        /// <summary>
        /// Item currently shown; it stays null until setItem is called, and while it is null getId
        /// returns an empty string.
        /// </summary>
        public U item = null;
        protected ItemsService<U> itemService;
        protected IItemEngine<U> engine = null;

        private System.ComponentModel.IContainer components;

        private bool highlited;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container created in InitializeComponent is released here; base disposal
            // runs whether or not disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        } 

        public GenericDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooks for subclasses that are all empty here, so a display that overrides none of them
        /// draws nothing on refresh.
        /// </summary>
        public virtual void updateThisView() { }
        public virtual void updateThisView(string user = null) { }
        public virtual void updateThisData() { }
        public virtual void updateHighlited() { }

        public string getId()
        {
            if (item == null)
                return "";
            return item.Id;
        }

        // Show message box from within a child thread:
        private delegate void ShowMessageBoxDelegate(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
        /// <summary>
        /// When called from a worker thread, Invoke runs this same method synchronously on the
        /// control's UI thread, where InvokeRequired is false and the box is shown with this
        /// control as its owner.
        /// </summary>
        protected void ShowMessageBox(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            if (InvokeRequired)
            {
                ShowMessageBoxDelegate showDelegate = new ShowMessageBoxDelegate(ShowMessageBox);
                Invoke(showDelegate, new object[] { text, caption, buttons, icon });
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, text, caption, buttons, icon);
            }
        }

        public bool Highlited
        {
            get { return highlited; }
            set
            {
                // Redrawing happens only on an actual change, so setting true twice calls
                // updateHighlited once.
                if (highlited == value)
                {
                    return;
                }

                highlited = value;
                updateHighlited();
            }
        }

        /// <summary>
        /// setEngine must be called first, because this and the action methods below use engine
        /// directly.
        /// </summary>
        public void emptyPlaceholder()
        {
            engine.emptyPlaceholder();
        }

        public virtual void setEngine(IItemEngine<U> engine)
        {
            if (this.engine != engine)
            {
                this.engine = engine;
            }
        }

        public void showEdit()
        {
            // The placeholder is cleared and the view refreshed before the control is made
            // visible, so old content is not shown even briefly.
            emptyPlaceholder();
            itemViewUpdate();
            Visible = true;
        }

        public void hideEdit()
        {
            Visible = false;
        }


        public void lockEdit(bool _lock)
        {
            Enabled = !_lock;
        }

        public void deleteItem()
        {
        }

        public void startAddNew(string user = null)
        {
            engine.startAddNew(user);
        }

        public virtual void actionOK()
        {
            engine.actionOK();
        }

        public void actionApply()
        {
            engine.actionApply();
        }

        public void actionCancel()
        {
            engine.actionCancel();
        }

        public virtual void actionDelete()
        {
            engine.actionDelete();
        }

        public void actionUndo()
        {
            engine.actionUndo();
        }

        public void selectItem()
        {
            engine.selectItem(item);
        }

        public void showItemView()
        {
            engine.showItemView(item);
        }

        public void showItemEdit()
        {
            engine.showItemEdit(item);
        }

        public virtual void setItem(U item)
        {
            this.item = item;
        }

        public void itemViewUpdate(U item)
        {
            // The refresh runs only when the notification is for the displayed item, matched by Id
            // rather than by reference; this.item must already be set.
            if (this.item.Id == item.Id)
            {
                itemViewUpdate();
            }
        }

        public void itemViewUpdate()
        {
            updateThisView();
        }

        public void setService(ItemsService<U> itemService)
        {
            this.itemService = itemService;
        }
    }
}
