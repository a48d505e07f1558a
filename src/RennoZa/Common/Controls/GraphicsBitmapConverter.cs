using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.Common.Controls
{
    /// <summary>
    /// Pictures of controls: a snapshot used to cover a control while it is rearranged, or shaded under an overlay.
    /// </summary>
    internal static class GraphicsBitmapConverter
    {
        /// <summary>The control as it draws itself, also when it is not on screen; null if it has no size.</summary>
        public static Bitmap CopyInvisibleControl(Control control)
        {
            if (control == null || control.Width <= 0 || control.Height <= 0)
            {
                return null;
            }
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>The control's snapshot with the given (usually half transparent) colour laid over it.</summary>
        public static Bitmap ControlToShadow(Control control, Color shadow)
        {
            Bitmap bitmap = CopyInvisibleControl(control) ?? new Bitmap(1, 1);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(shadow))
            {
                g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            }
            return bitmap;
        }
    }
}
