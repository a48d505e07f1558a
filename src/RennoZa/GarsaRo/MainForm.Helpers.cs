/*
 * Small helpers for the main form: parameterless wrappers that forward to contact reading and
 * avatar checks, a two-second delayed re-request of contacts, and plain data holders. The wrappers
 * take no arguments and return nothing, which matches the shape of the SimpleCallback delegate
 * declared here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// MainForm: the main form component
    /// </summary>
    internal partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, RennoZa.App.Interfaces.IViewConnectVideo, RennoZa.App.Interfaces.IViewChatMessage, RennoZa.Common.Interfaces.IPlaceholder, RennoZa.App.Interfaces.IViewCallState, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient, RennoZa.App.Interfaces.IViewCloseAppNotify, RennoZa.App.Interfaces.IViewAppStatus, RennoZa.GarsaRo.Common.IWindowCenterer, RennoZa.Common.Interfaces.IGlobalAccess, RennoZa.App.Interfaces.IViewContact, RennoZa.App.Interfaces.IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, RennoZa.App.Interfaces.IViewOtherNotifications, RennoZa.App.Interfaces.IViewHistory, RennoZa.App.Interfaces.IViewAccountBalance
    {
        private class ItemList
        {
            /// <summary>
            /// Initialised inline so a new ItemList never starts with a null Items list.
            /// </summary>
            public List<ItemEntry> Items = new List<ItemEntry>();
        }

        private class ItemEntry
        {
            public int Id;
            /// <summary>
            /// String fields default to empty rather than null, so readers can use them without
            /// null checks.
            /// </summary>
            public string Name = "";
            public string Value = "";
            public string Info = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteHandler()
        {
            ReadAllContactsFromWebAPI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DelayedReadContacts()
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, DelayedReadContacts(): thread started", null);
            // Sleep blocks the calling thread for two seconds, so running this on the UI thread
            // would freeze the form for that time.
            System.Threading.Thread.Sleep(2000);
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm.WeApi, DelayedReadContacts(): resending request", null);
            ReadContactFromWebAPI("0");
        }

        private delegate void SimpleCallback();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteDeferred()
        {
            CheckAvatars();
        }

        /// <summary>
        /// Mirrors the Win32 FLASHWINFO structure field for field, where cbSize is expected to hold
        /// the structure's size.
        /// </summary>
        public struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }
    }
}
