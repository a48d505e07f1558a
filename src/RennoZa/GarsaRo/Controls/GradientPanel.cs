using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RennoZa.GarsaRo.Controls
{
    /// <summary>
    /// A panel filled with a vertical gradient from Appearance.BackColor to Appearance.BackColor2 (window title bars).
    /// </summary>
    internal class GradientPanel : PanelControl
    {
        public GradientPanel()
        {
            DoubleBuffered = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color top = Appearance.BackColor.IsEmpty ? BackColor : Appearance.BackColor;
            Color bottom = Appearance.BackColor2.IsEmpty ? top : Appearance.BackColor2;
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, top, bottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
