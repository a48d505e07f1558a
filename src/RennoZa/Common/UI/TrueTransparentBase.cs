/*
 * Provides a panel base class for see-through drawing. The window gets the transparent extended
 * style and its background is never erased. Each paint sets high-quality rendering and then hands
 * off to the subclass's OnDraw.
 */
namespace RennoZa.Common.UI {
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;

	public abstract class TrueTransparentBase : System.Windows.Forms.Panel {

		protected Graphics graphics;

		//---------------------------------------------------------------------
		protected abstract void OnDraw();

		//---------------------------------------------------------------------
		protected override CreateParams CreateParams {

			get {
				CreateParams cp = base.CreateParams;

				// 0x20 is WS_EX_TRANSPARENT, which has the window painted after the windows
				// beneath it, so their pixels show through.
				cp.ExStyle |= 0x20;

				return cp;
			}
		}

		//---------------------------------------------------------------------
		protected override void OnPaintBackground(PaintEventArgs pevent) {
		}

		//---------------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs e) {

			// This Graphics is valid only during the current paint, so subclasses should use the
			// field only inside OnDraw.
			this.graphics = e.Graphics;

			this.graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			this.graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			this.graphics.SmoothingMode = SmoothingMode.HighQuality;

			OnDraw();
		}
	}
}
