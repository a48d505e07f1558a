using System;

namespace DetailPanels
{
    /// <summary>
    /// A details view that holds a details header; the header asks it to refresh its side-bar line
    /// when the user switches a chat between free and paid.
    /// </summary>
    internal class PanelDetails : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler SidebarLineChanged;

        public void UpdateSidebarLine()
        {
            EventHandler handler = SidebarLineChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
