/*
 * Edits bitmaps in two ways. roundImage fades the four corners of a bitmap in place to give it
 * rounded corners. RecolorImage returns a tinted copy and leaves the source bitmap unchanged.
 */
namespace RennoZa.Common.Controls {

	using System;
	using System.Drawing;

	public class BitmapProcessor {

		//--------------------------------------------------------------------------
		public static void roundImage(ref Bitmap b, int radius) {

			// The radius is capped at half the width and then at half the height, so the four
			// mirrored corner squares cannot cross the centre.
			if (2 * radius > b.Width)
				radius = (int) Math.Truncate((double) b.Width / 2);

			if (2 * radius > b.Height)
				radius = (int) Math.Truncate((double) b.Height / 2);

			for (int x = 0; x < radius; x++) {

				for (int y = 0; y < radius; y++) {

					double a = radius - x;
					double b_ = radius - y;

					double c = Math.Sqrt(a * a + b_ * b_);

					// Alpha is (radius + 1 - distance) * 255, clamped to 0..255. With radius 10,
					// pixel (0,0) is 14.14 from the arc centre and becomes fully transparent;
					// (9,9) is 1.41 away and stays opaque; a pixel about 10.5 away gets about 127,
					// which gives a one-pixel soft edge.
					double transparency = -(c - 1 - radius) * 255;

					int alpha = Math.Max(0, Math.Min(255, (int) Math.Round(transparency)));

					b.SetPixel(x, y, Color.FromArgb(alpha, b.GetPixel(x, y)));
					b.SetPixel(b.Width - 1 - x, y, Color.FromArgb(alpha, b.GetPixel(b.Width - 1 - x, y)));
					b.SetPixel(x, b.Height - 1 - y, Color.FromArgb(alpha, b.GetPixel(x, b.Height - 1 - y)));
					b.SetPixel(b.Width - 1 - x, b.Height - 1 - y, Color.FromArgb(alpha, b.GetPixel(b.Width - 1 - x, b.Height - 1 - y)));
				}
			}
		}

		//--------------------------------------------------------------------------
		public static Bitmap RecolorImage(Bitmap sourceImage, Color overColor, int transpLevel) {

			Bitmap img = new Bitmap(sourceImage);
			Graphics gr = Graphics.FromImage(img);

			Color transpCol = Color.FromArgb(transpLevel, overColor.R, overColor.G, overColor.B);

			// Transparent areas of the copy also receive the fill, so they take on the overlay
			// colour at transpLevel alpha.
			gr.FillRectangle(new SolidBrush(transpCol), 0, 0, sourceImage.Width, sourceImage.Height);

			return img;
		}
	}
}
