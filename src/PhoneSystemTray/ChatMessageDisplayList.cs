using System.Collections.Generic;
using RennoZa.Common.UI;
using RennoZa.Common.Chat;

namespace PhoneSystemTray
{
    /// <summary>
    /// Keeps track of a list of objects that are bound to the view model.
    /// </summary>
    class ChatMessageDisplayList : GenericListDisplay<ViewModelChatEntryView, ChatMessage>
    {

    #region GenericListDisplay
        /// <summary>
        /// Given an item returns the wrapper class associated with the item.
        /// </summary>
        public override ViewModelChatEntryView getItem(ChatMessage item)
        {
            // A message without a contact never maps to a view, so null is returned.
            if (item.Contact == null)
                return null;

            foreach (KeyValuePair<string, ViewModelChatEntryView> pair in views)
            {
                // A view matches only when both contact Id and DisplayName are equal; the first
                // match in dictionary order wins, and null means none matched.
                if (pair.Value.item != null && pair.Value.item.Contact != null && pair.Value.item.Contact.Id == item.Contact.Id && pair.Value.item.Contact.DisplayName == item.Contact.DisplayName)
                {
                    return pair.Value;
                }
            }
            return null;
        }
    #endregion
    }
}
