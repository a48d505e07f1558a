/*
 * Base editor control for one contact item. It orders itself by the item's rank, switches between
 * view and edit mode on double-click, and lets items be reordered by dragging. Subclasses fill the
 * virtual hooks that copy values between the control and the item, so leaving edit mode writes the
 * edits back before reloading. A drag starts when the pointer leaves the control with the button
 * held, and it carries the source's type and rank. The drop target pairs that with its own type
 * and rank and passes both to the registered drop handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;

namespace SyraTia.Contacts
{
    internal partial class ContactItemEdit : DevExpress.XtraEditors.XtraUserControl, IComparable
    {
        /// <summary>
        /// True while the control shows editable fields; SetEditMode uses the old value to decide
        /// whether to save first.
        /// </summary>
        protected bool editMode;

        protected ContactItem contactItem;

        public static System.Drawing.Pen BorderPen = new System.Drawing.Pen(System.Drawing.Color.DarkRed);

        /// <summary>
        /// Called on drop with the source and target data; drops do nothing while it is unset.
        /// </summary>
        private ContactItemDropHandler dropHandler;

        /// <summary>
        /// Set on press and cleared on release or when a drag starts, so one press starts at most
        /// one drag.
        /// </summary>
        protected bool mouseIsDown;

        public void SetDropHandler(ContactItemDropHandler b)
        {
            dropHandler = b;
        }

        #region Constructor
        public ContactItemEdit()
        {
        }

        /// <param name="b">Contact </param>
        public ContactItemEdit(ContactItem b)
        {
            // The item is stored before the hooks run so they can read it. Because editMode starts
            // false, SetEditMode(false) skips saving and only loads and refreshes.
            contactItem = b;
            InitializeComponent();
            InitializeComponentThis();
            copyTyped();
            SetEditMode(false);
            fillCaptions();
            updateFromData();
        }

        #endregion

        public int GetRank()
        {
            // Returns -1 when no item is attached; SetRank likewise does nothing without an item.
            if (contactItem != null)
            {
                return contactItem.Rank;
            }
            return -1;
        }

        public void SetRank(int b)
        {
            if (contactItem != null)
            {
                contactItem.Rank = b;
            }
        }

        protected void InitializeComponent()
        {
            this.SuspendLayout();
            this.AllowDrop = true;
            this.Name = "ContactItemEdit";
            this.Size = new System.Drawing.Size(376, 205);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ContactItemEdit_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ContactItemEdit_DragEnter);
            this.DoubleClick += new System.EventHandler(this.ContactItemEdit_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ContactItemEdit_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ContactItemEdit_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContactItemEdit_MouseUp);
            this.ResumeLayout(false);

        }

        public void SetEditMode(bool b)
        {
            // Saves the edits while still in edit mode, before the flag changes; otherwise
            // toggling back would drop them.
            if (editMode)
            {
                updateData();
            }
            updateFromData();
            editMode = b;
            updateView();
        }

        public virtual EnumContactItemType getItemType()
        {
            return EnumContactItemType.ecitUndefined;
        }

        protected virtual void InitializeComponentThis()
        {
        }

        protected virtual void copyTyped()
        {
        }

        protected virtual void fillCaptions()
        {
        }

        public virtual void updateView()
        {
        }

        public virtual void updateFromData()
        {
        }

        public virtual void updateData()
        {
        }

        protected virtual void ContactItemEdit_DragEnter(object b, DragEventArgs c)
        {
            c.Effect = DragDropEffects.Move;
        }

        protected virtual void ContactItemEdit_MouseDown(object b, MouseEventArgs c)
        {
            mouseIsDown = true;
        }

        protected virtual void ContactItemEdit_DragDrop(object b, DragEventArgs c)
        {
            ContactItemDragData d = (ContactItemDragData)c.Data.GetData(typeof(ContactItemDragData));
            ContactItemDragData e = new ContactItemDragData(getItemType(), GetRank());
            if (dropHandler != null)
            {
                dropHandler(d, e);
            }
        }

        private void ContactItemEdit_MouseMove(object b, MouseEventArgs c)
        {
            if (mouseIsDown)
            {
                // X equal to Width still counts as inside; only leaving the bounds starts the
                // drag.
                if ((((c.X > Width) || (c.Y > Height)) || (c.X < 0)) || (c.Y < 0))
                {
                    mouseIsDown = false;
                    DoDragDrop(new ContactItemDragData(getItemType(), GetRank()), DragDropEffects.Move);
                }
            }
        }

        private void ContactItemEdit_MouseUp(object b, MouseEventArgs c)
        {
            mouseIsDown = false;
        }

        /// <param name="b">Object which will be comparing with this record.</param>
        /// <returns>1 if b is not a contact item editor, otherwise the difference between this rank and the rank of b</returns>
        public int CompareTo(object b)
        {
            // Anything that is not an editor sorts after this one. Otherwise ranks sort ascending,
            // e.g. rank 5 against rank 2 gives 3.
            if (!((b as ContactItemEdit) is ContactItemEdit))
            {
                return 1;
            }
            if (b == null) { return 1; }
            return GetRank() - (b as ContactItemEdit).GetRank();
        }

        private void ContactItemEdit_DoubleClick(object b, EventArgs c)
        {
            SetEditMode(!editMode);
        }
    }
}
