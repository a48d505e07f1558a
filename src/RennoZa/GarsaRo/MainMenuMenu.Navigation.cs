using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The main menu under the names the main window calls it by: selecting a section or sub-item (which also
    /// clears its badge) and adding the blinking badge of a missed call, a new voicemail or message, or an update.
    /// </summary>
    internal partial class MainMenuMenu
    {
        public void selectMenuPage(MainMenuEventArgs e)
        {
            SetLastSelection(e);
            BadgeMenuRemove(e.Selection, e.SubSelection);
            if (e.SubSelection != 0)
                BadgeMenuRemove(e.Selection, 0);
        }

        public void setSubMenuSelected(MainMenuSelectionEnum selection, int subSelection) => SetLastSelection(new MainMenuEventArgs(selection, subSelection));

        public void setBadge(MainMenuSelectionEnum selection, int subSelection) => BadgeMenuAdd(selection, subSelection);

        public void SetItemNotification(MainMenuSelectionEnum selection, int subSelection) => BadgeMenuAdd(selection, subSelection);

        /// <summary>An alert on a page; the settings page is the second item of "more".</summary>
        public void SetAlert(MainMenuSelectionEnum selection)
        {
            if (selection == MainMenuSelectionEnum.mmsSettings)
                BadgeMenuAdd(MainMenuSelectionEnum.mmsMore, 2);
            else
                BadgeMenuAdd(selection, 0);
        }
    }
}
