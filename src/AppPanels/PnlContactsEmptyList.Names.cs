using System;

namespace AppPanels
{
    /// <summary>
    /// The search results panel shows this panel, under the name EmptyContactsPanel (global alias), when nothing
    /// was found; its button then opens the user's web page (to invite friends).
    /// </summary>
    internal partial class PnlContactsEmptyList
    {
        public event EventHandler WebsiteClick
        {
            add { InviteClick += value; }
            remove { InviteClick -= value; }
        }
    }
}
