/*
 * Keeps a list of listeners for items of type U and tells them to refresh: either all of them, or
 * only those whose getId matches an item's ID. The list is guarded by locking the service object.
 * Notification copies the matching listeners under the lock and calls itemViewUpdate after the
 * lock is released.
 */
namespace RennoZa.Common.UI {
	using RennoZa.Common.Interfaces;
	using RennoZa.Common.DataTypes;
	using System.Collections.Generic;

	public class ItemsService<U> 
		where U : ItemCommon, new() {

		protected List<IItemListener<U>> itemListener;

		//--------------------------------------------------------------------------
		public ItemsService() {

			this.itemListener = new List<IItemListener<U>>();
		}
		
		//--------------------------------------------------------------------------
		public void AddListener(IItemListener<U> listener) {

			lock (this) {

				// Duplicates are allowed: a listener added twice is notified twice, and
				// RemoveListener removes only one occurrence.
				this.itemListener.Add(listener);
			}
		}

		//--------------------------------------------------------------------------
		public void RemoveListener(IItemListener<U> listener) {

			lock (this) {

				itemListener.Remove(listener);
			}
		}

		//--------------------------------------------------------------------------
		public void updateViews() {

			List<IItemListener<U>> viewsToUpdate = new List<IItemListener<U>>();

			lock (this) {

				foreach (IItemListener<U> l in itemListener) {

					viewsToUpdate.Add(l);
				}
			}

			// Callbacks run outside the lock, so a listener can add or remove listeners during
			// itemViewUpdate without changing the list being enumerated or blocking other threads.
			foreach (IItemListener<U> l in viewsToUpdate) {

				l.itemViewUpdate();
			}
		}

		//--------------------------------------------------------------------------
		public void updateViews(ItemCommon item) {

			updateView(item.Id);
		}

		//--------------------------------------------------------------------------
		public void updateView(string id) {

			List<IItemListener<U>> viewsToUpdate = new List<IItemListener<U>>();

			lock (this) {

				foreach (IItemListener<U> l in itemListener) {

					if (l.getId() == id) {

						viewsToUpdate.Add(l);
					}
				}
			}

			foreach (IItemListener<U> l in viewsToUpdate) {

				l.itemViewUpdate();
			}

		}

		//--------------------------------------------------------------------------
		public void removeListeners(ItemCommon item) {

			removeListeners(item.Id);
		}

		//--------------------------------------------------------------------------
		public void removeListeners(string id) {

			lock (this) {

				// Walking backwards keeps RemoveAt from shifting entries not yet visited, so every
				// listener with the ID is removed.
				for (int idx = this.itemListener.Count - 1; idx >= 0; idx--) {

					if (itemListener[idx].getId() == id) {

						itemListener.RemoveAt(idx);
					}
				}
			}
		}
	}
}
