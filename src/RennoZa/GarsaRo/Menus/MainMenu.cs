/*
 * Declares the main menu event delegate and the selection values it reports.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RennoZa.Common.Enumerations;
using RennoZa.Common.Interfaces;
using RennoZa.GarsaRo.Contacts;
using RennoZa.GarsaRo.Common;

namespace RennoZa.GarsaRo.Menus
{
    public delegate void MainMenuEventHandler(object sender, MainMenuEventArgs e);

    /// <summary>
    /// Values are implicit, so mmsNone is zero and the default, and inserting an entry renumbers
    /// every later one.
    /// </summary>
    public enum MainMenuSelectionEnum
    {
        mmsNone, mmsContacts, mmsChat, mmsDialpad, mmsRecents,
        mmsRecordings, mmsMore, mmsInvite, mmsHelp,
        mmsSettings
    }

}
