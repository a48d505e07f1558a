/*
 * Keeps a vertically stacked, reorderable list of contact item edit controls of one type T inside
 * a scrollable DevExpress panel. contactItemList holds the items in sort order and drives their
 * on-screen order: after each insert or move the list is sorted and resortElements reorders the
 * z-order so the top-docked controls follow the list. Dropping something on the panel does not
 * move anything here; the dragged holder and a target holder are passed to the handler from
 * setItemControlMoveEventHandler. That handler should be set before items are added, since
 * addContactItem copies the current value into each new item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace SyraTia {
	internal class ContactItemEditList<T> : XtraUserControl
	where T : ContactItemEdit
	{
  #region visual definitions
  XtraScrollableControl xtraScrollableControlForeground;
  XtraScrollableControl scrollContainer; //this is the control where we add the items

	/// <summary>
	/// Returns the list object itself, not a copy, so callers that change it skip the sort-index
	/// bookkeeping done in this class.
	/// </summary>
	public List<T> accessContactItemList() {
		return this.contactItemList;
	}


  /// <summary>
  /// Nests scrollContainer inside the outer scrollable panel; drag-and-drop is enabled and handled
  /// on the outer panel only.
  /// </summary>
  private void InitializeComponent() {
    this.xtraScrollableControlForeground = new DevExpress.XtraEditors.XtraScrollableControl();
		this.scrollContainer = new DevExpress.XtraEditors.XtraScrollableControl();
    this.xtraScrollableControlForeground.SuspendLayout();
		this.SuspendLayout();
		//
		// xtraScrollableControlForeground
		//
		this.xtraScrollableControlForeground.AllowDrop = true;
		this.xtraScrollableControlForeground.Controls.Add(this.scrollContainer);
		this.xtraScrollableControlForeground.Dock = System.Windows.Forms.DockStyle.Fill;
		this.xtraScrollableControlForeground.Location = new System.Drawing.Point(0, 0);
		this.xtraScrollableControlForeground.Name = "xtraScrollableControlList";
		this.xtraScrollableControlForeground.Size = new System.Drawing.Size(369, 411);
    this.xtraScrollableControlForeground.TabIndex = 0;
		this.xtraScrollableControlForeground.DragDrop += new DragEventHandler(this.ContactItemEditList_DragDrop);
		this.xtraScrollableControlForeground.DragEnter += new DragEventHandler(this.ContactItemEditList_DragEnter);
    // 
    // scrollContainer
    // 
    this.scrollContainer.Appearance.BackColor = Color.FromArgb(243, 243, 243);
    this.scrollContainer.Appearance.Options.UseBackColor = true;
    this.scrollContainer.Dock = System.Windows.Forms.DockStyle.Fill;
    this.scrollContainer.Location = new System.Drawing.Point(0, 0);
    this.scrollContainer.Name = "scrollContainer";
    this.scrollContainer.Size = new System.Drawing.Size(369, 411);
    this.scrollContainer.TabIndex = 0;
    // 
    // ContactItemEditList
    // 
    this.Controls.Add(this.xtraScrollableControlForeground);
    this.Name = "ContactItemEditList";
    this.Size = new System.Drawing.Size(369, 411);
    this.xtraScrollableControlForeground.ResumeLayout(false);
    this.ResumeLayout(false);

  }
  #endregion
  #region place for our methods
  /// <summary>
  /// Items kept in ascending sort order after each Sort call, so a position in this list matches
  /// the order shown on screen.
  /// </summary>
  private List<T> contactItemList;
  /// <summary>
  /// Handler given to every item added afterwards and invoked on drops; while it is null, drops do
  /// nothing.
  /// </summary>
  private ItemControlMoveEventHandler moveItemControlEventHandler;

	public ContactItemEditList() {
		InitializeComponent();
		this.contactItemList = new List<T>();
	}

  public void setItemControlMoveEventHandler(ItemControlMoveEventHandler eventHandler) {
    this.moveItemControlEventHandler = eventHandler;
  }

  /// <summary>
  /// WinForms docks controls in reverse z-order, so bringing each item to front in list order makes
  /// the first item the topmost Top-docked control and the last item the lowest.
  /// </summary>
  public void resortElements() {
    foreach(T item in this.contactItemList) {
      item.BringToFront();
    }
  }

  /// <summary>
  /// Disposes and removes items from the head until the list is empty; an empty list is left as it
  /// is.
  /// </summary>
  public void clearContactItems() {
    while(this.contactItemList.Count>0) {
      T item = this.contactItemList[0];
      item.Dispose();
      this.contactItemList.RemoveAt(0);
    }
  }

  public void addContactItem(int itemPosition, int itemIndex, T newContactItemEdit) {
    this.SuspendLayout();

    int sortIndex;//this is sorting index of the edit control. it need for connecting DB with the control for the same renaming. Negative value indicates adding to the end. Value in the DB will be used
    // Example: with 4 items and itemIndex -1, the new item gets sort index 4, which places it at
    // the end.
    if ((itemIndex < 0)) sortIndex = this.accessContactItemList().Count; else sortIndex = itemIndex;

    newContactItemEdit.setSortIndex(sortIndex);
    newContactItemEdit.setItemControlMoveEventHandler(this.moveItemControlEventHandler);
    int controlView = newContactItemEdit.getContactItemControlView();

    // Items whose view value is at or above the new item's get that value plus one as their sort
    // index, opening a slot so the new item sorts before them.
    foreach(T item in this.contactItemList) {
      if(item.getContactItemControlView() >= controlView) {
        item.setSortIndex(item.getContactItemControlView() + 1);
      }
    }
    this.contactItemList.Add(newContactItemEdit);
    // Hidden while it is added, docked and filled, so the intermediate layout is not drawn.
    newContactItemEdit.Visible = false;

    this.scrollContainer.Controls.Add(newContactItemEdit);
    // Sort uses T's default comparison, and the resulting order then drives resortElements.
    this.contactItemList.Sort();
    newContactItemEdit.Dock = DockStyle.Top;

    this.resortElements();
    newContactItemEdit.updateData();
    newContactItemEdit.updateFromData();
    newContactItemEdit.Visible = true;
    this.ResumeLayout(true);
  }

  /// <summary>
  /// Finds the first item whose view value equals positionToDelete, uses that value as the list
  /// index to remove, then renumbers the remaining items 0..n-1. Nothing happens when no item
  /// matches.
  /// </summary>
  public void deleteContactItemAtPositiion(int positionToDelete) {

    int indexToDelete = -1;
    foreach(T item in this.accessContactItemList()) {
      if(item.getContactItemControlView() == positionToDelete) {
        indexToDelete = item.getContactItemControlView();
        break;
      }
    }
    if(indexToDelete >= 0) {
      T item = this.accessContactItemList()[indexToDelete];
      item.Dispose();
      this.accessContactItemList().RemoveAt(indexToDelete);
      for(int contactIndex = 0; contactIndex < this.contactItemList.Count; contactIndex++) {
        T item2 = this.contactItemList[contactIndex];
        item2.setSortIndex(contactIndex);
      }
    }
  }

  /// <summary>
  /// Shifts sort indices so the item at moveFromInd ends at moveToInd. Example: moving from 1 to 3,
  /// items 2 and 3 get their view value minus one and item 1 gets 3; moving from 3 to 1, items 1
  /// and 2 get plus one and item 3 gets 1. Both arguments must be valid list indices.
  /// </summary>
  public void swapItems(int moveFromInd, int moveToInd) {
    if(moveFromInd == moveToInd) return;
    if(moveFromInd < moveToInd) {
      for(int index = moveFromInd + 1; index <= moveToInd; index++) {
        T source = this.contactItemList[index];
        source.setSortIndex(source.getContactItemControlView() - 1);
      }
      T destination = this.contactItemList[moveFromInd];
      destination.setSortIndex(moveToInd);
    } else {//moveFromInd > moveToInd
      for(int index = moveToInd; index < moveFromInd; index++) {
        T source = this.contactItemList[index];
        source.setSortIndex(source.getContactItemControlView() + 1);
      }
      T destination = this.contactItemList[moveFromInd];
      destination.setSortIndex(moveToInd);
    }
    this.SuspendLayout();
    this.contactItemList.Sort();
    this.resortElements();
    this.ResumeLayout();
  }
  /// <summary>
  /// Accepts every drag as a move; the data type is only checked on drop, by the cast.
  /// </summary>
  protected virtual void ContactItemEditList_DragEnter(object sender, DragEventArgs e) {
    e.Effect = DragDropEffects.Move;
  }

  protected virtual void ContactItemEditList_DragDrop(object sender, DragEventArgs e) {
    ContactItemIndexHolder indexHolder = (ContactItemIndexHolder)e.Data.GetData(typeof(ContactItemIndexHolder));
    ContactItemIndexHolder newContactItemHolder;
    // The target is the last index of this list (-1 when it is empty), tagged with the contact
    // item type that matches T.
    int lastInd = this.contactItemList.Count - 1;
    if(typeof(T) == typeof(PhoneContactItemEdit)) {
			newContactItemHolder = new ContactItemIndexHolder(RennoZa.Common.Enumerations.EnumContactItemType.ecitPhone, lastInd);
    } else if(typeof(T) == typeof(CustomContactItemEdit)) {
			newContactItemHolder = new ContactItemIndexHolder(RennoZa.Common.Enumerations.EnumContactItemType.ecitCustom, lastInd);
    } else {
      newContactItemHolder = new ContactItemIndexHolder(RennoZa.Common.Enumerations.EnumContactItemType.ecitUndefined, lastInd);
    }

    if(this.moveItemControlEventHandler != null) {
      this.moveItemControlEventHandler(indexHolder, newContactItemHolder);
    }
  }
	#endregion //methods
	}
}
