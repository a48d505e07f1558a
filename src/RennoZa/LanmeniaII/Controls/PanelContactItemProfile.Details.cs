using System;
using RennoZa.Common.Contacts;
using RennoZa.Common.GlobalAccess;
using RennoZa.Common.Interfaces;

namespace RennoZa.LanmeniaII.Controls
{
    /// <summary>
    /// The contact details panel shows the current profile with this row under the name ContactProfilePanel
    /// (global alias), through these members.
    /// </summary>
    internal partial class PanelContactItemProfile
    {
        public event EventHandler PaidSelected
        {
            add { SwitchToPaidClick += value; }
            remove { SwitchToPaidClick -= value; }
        }

        public event EventHandler FreeSelected
        {
            add { SwitchToFreeClick += value; }
            remove { SwitchToFreeClick -= value; }
        }

        public void SetEngine(IItemEngine<Contact> engine) { SetItemEngine(engine); }
        public IItemEngine<Contact> GetEngine() { return GetItemEngine(); }
        public void SetProfile(ContactItemProfile profile) { SetContactItemProfile(profile); }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { SetWebApiManager(value); }
    }
}
