using DevExpress.XtraEditors;

namespace UiControls
{
	/// <summary>
	/// Summary description for RoundedPanel.
	/// </summary>
	class RoundedPanel : PanelControl
	{
		public RoundedPanel()
		{
			// Double buffering keeps repaints of this panel from flickering.
			this.DoubleBuffered = true;
		}
	}
}
