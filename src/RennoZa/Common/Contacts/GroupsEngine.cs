/*
 * Manages contact groups on top of the generic list-and-edit engine, saving edits and deletions to
 * the SQLite contacts store. It keeps a linked contacts engine filtered to whichever group is
 * highlighted. Deleting a group moves its contacts to Buddy, while Buddy, Emergency and Spam are
 * refused with a message. MyContactsEngine must be set before deleting or highlighting, since both
 * call it.
 */
namespace RennoZa.Common.Contacts {

	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using RennoZa.Common.Interfaces;
	using RennoZa.Common.UI;
	using RennoZa.Common.Enumerations;
	using RennoZa.Common.Threading;

	public class GroupsEngine<P,R,S,T> : GenericItemEngine<P,R,S,T,Group>
		where P : GroupItemDisplayBase, new()
		where R : GroupItemDisplayBase, new()
		where S : GroupItemDisplayBase, new()
		where T : GenericListDisplay<S, Group>, new() {

		protected IItemEngine<Contact> myContactsEngine;

		public IItemEngine<Contact> MyContactsEngine {
			set { 
				if (myContactsEngine != value) {

					myContactsEngine = value;
				}
			}
		}

		//------------------------------------

		public GroupsEngine()
			: base() {
		}

		//--------------------------------------------------------
		public GroupsEngine(
			Control listParent
			, Control editsParent
			, IPlaceholder editsPlaceholder
			) : 
			base(
			listParent
			, editsParent
			, editsPlaceholder
			) {
		}

		//------------------------------------------------------------
		public void DBupdateGroup() {
			if (currItem != null) {

				SQLite3Contacts.getInstance().updateGroup(currItem);
			}
		}

		//------------------------------------------------------------
		public void DBdeleteGroup() {

			if (currItem != null) {

				SQLite3Contacts.getInstance().deleteGroup(currItem);
			}
			// Passing null makes the override fall back to the Buddy group, so the view moves off
			// the deleted group.
			setHighlited(null);
		}


		//------------------------------------------------------------
		public override void actionDelete() {

			// An empty id means nothing was deleted, so the contact reassignment below is skipped.
			string id = "";
			if (currItem != null
				&& currItem.Id != "Buddy" 
				&& currItem.Id != "Emergency"
				&& currItem.Id != "Spam") {

					id = currItem.Id;
					DBdeleteGroup();
					base.actionDelete();
			}
			else if (currItem != null) {

				if (currItem.Id == "Buddy" 
					|| currItem.Id == "Emergency"
					|| currItem.Id == "Spam") {

						new ThreadedMessageBox(
							this.itemListView.Parent
							, String.Format("{0} group is untouchable!", currItem.Id)
							, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			if (id != "") {

				// The contacts lock is held for the whole loop so the item collection is not
				// changed while contacts are rewritten.
				this.myContactsEngine.ItemsMutWait();

				foreach (KeyValuePair<string, Contact> c in this.myContactsEngine.Items) {
					
					if (c.Value.GroupID == id) {
						
						c.Value.GroupID = "Buddy";
						// The new edit time is at least one second past the old one, e.g. old
						// 10:00:00 with now 10:00:00.4 gives 10:00:01.
						c.Value.DateEdited = DateTime.Now > c.Value.DateEdited.AddSeconds(1) ? DateTime.Now : c.Value.DateEdited.AddSeconds(1);
						SQLite3Contacts.getInstance().updateContact(c.Value);
					}
				}

				this.myContactsEngine.ItemsMutRelease();
			}

			// Clears the contacts filter whether or not a group was deleted.
			this.myContactsEngine.ApplyFilter("");
		}

		//--------------------------------------------
		public override void actionOK() {

			DBupdateGroup();
			base.actionOK();
		}

		//------------------------------------------------------------
		public override void setHighlited(Group item) {

			// The lock covers only the Buddy lookup.
			itemsMut.WaitOne();

			if (item == null
				&& items != null
				&& items.ContainsKey("Buddy")
				) {

					item = items["Buddy"];
			}

			itemsMut.ReleaseMutex();

			// With no item given and no Buddy group, nothing is highlighted and the contacts
			// filter is left unchanged.
			if (item == null) {
				
				return;
			}

			base.setHighlited(item);

			myContactsEngine.setHighlited(null);
			myContactsEngine.ApplyFilter(item.Id);

		}
	}
}
