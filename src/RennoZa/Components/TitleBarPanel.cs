// The custom title bar (and resize border) of the borderless call window: a panel the window moves and sizes itself by.
namespace RennoZa.Components
{
    internal class TitleBarPanel : DevExpress.XtraEditors.PanelControl
    {
        public TitleBarPanel()
        {
            DoubleBuffered = true;
        }
    }
}
