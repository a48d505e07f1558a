using System;

namespace RennoZa.GarsaRo.Menus
{
    /// <summary>A click in the main menu: the section and the sub-item picked in it (0 = the section itself).</summary>
    public class MainMenuEventArgs : EventArgs
    {
        public MainMenuEventArgs(MainMenuSelectionEnum selection, int subSelection)
        {
            Selection = selection;
            SubSelection = subSelection;
        }

        public MainMenuSelectionEnum Selection { get; }
        public int SubSelection { get; }
    }
}
