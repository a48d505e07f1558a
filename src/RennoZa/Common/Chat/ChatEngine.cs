using System;
using System.Collections.Generic;

using RennoZa.Common.Interfaces;
using RennoZa.Common.UI;

namespace RennoZa.Common.Chat
{
	/// <summary>
	/// Chat engine for specified message/controls/list types
	/// </summary>
	/// <typeparam name="P"></typeparam>
	/// <typeparam name="R"></typeparam>
	/// <typeparam name="S"></typeparam>
	/// <typeparam name="T"></typeparam>
	public class ChatEngine<P, R, S, T> :
		GenericItemEngine<P, R, S, T, ChatMessage>
		where P : MessageItemDisplayBase, new()
		where R : MessageItemDisplayBase, new()
		where S : MessageItemDisplayBase, new()
		where T : GenericListDisplay<S, ChatMessage>, new()
	{
		protected IContactFinder contactFinder = null;

		public ChatEngine() { }

		public ChatEngine(System.Windows.Forms.Control listParent, System.Windows.Forms.Control editsParent, IPlaceholder editsPlaceholder) :
			base(listParent, editsParent, editsPlaceholder)
		{
		}

		/// <summary>
		/// Assign external IContactFinder instance implementation
		/// </summary>
		public IContactFinder ContactFinder
		{
			get { return contactFinder; }
			set { contactFinder = value; }
		}

		/// <summary>
		/// Update existent chat item in the database
		/// </summary>
		protected virtual void DBUpdateChatItem()
		{
			// verify currItem
			if (currItem == null)
			{
				return;
			}

			// try update item in database
			SQLite3Chat.getInstance().updateChatItem(currItem);
		}

		/// <summary>
		/// Delete existent history item from the database
		/// </summary>
		protected virtual void DBDeleteHistoryItem(ChatMessage item)
		{
			// verify item
			if (item == null)
			{
				return;
			}

			// try delete chat item from database
			SQLite3Chat.getInstance().deleteChatItem(item);
		}

		/// <summary>
		/// Add item and update visuals
		/// </summary>
		/// <param name="newItem">item to add or update in items list</param>
		/// <param name="visible">adjust item visibility</param>
		/// <param name="scrollToThisItem">scroll to this adjusted item after update</param>
		public override void itemAddOrUpdate(ChatMessage newItem, bool visible, bool scrollToThisItem)
		{
			// Wait until we can access items list
			itemsMut.WaitOne();
			try
			{

			// try to update item
			if (newItem != null && items.ContainsKey(newItem.Id))
			{
				ChatMessage currItemInUpd = items[newItem.Id];
				newItem.CopyTo(currItemInUpd);
				currItem = currItemInUpd;
			}
			else // add item
			{
				// set new as current item
				currItem = newItem;

				// store current item by id into list
				items.Add(currItem.Id, currItem);

				// add current item to item ListDisplay
				itemService.AddListener(itemListView.addItem(currItem, visible, false, scrollToThisItem));
			}

			}
			finally
			{
			// Release items list mutex
			itemsMut.ReleaseMutex();
			}

			// update item in the view
			itemUpdateView(currItem);
			itemService.updateViews();

			// some listeners may need to know
			doUpdateListeners();
		}

		public string FormatToString()
		{
			string messages = "";
			foreach (ChatMessage item in historyItems.Values)
			{
				messages += item.ToString() + "\r\n";
			}
			itemsMut.WaitOne();
			foreach (ChatMessage item in items.Values)
			{
				messages += item.ToString() + "\r\n";
			}
			itemsMut.ReleaseMutex();

			return messages;
		}
	}
}
