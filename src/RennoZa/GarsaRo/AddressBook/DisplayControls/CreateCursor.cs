using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.AddressBook.DisplayControls
{
    /// <summary>
    /// Drag cursors: a picture (e.g. the dragged contact's avatar) with the pointer drawn over its top left corner.
    /// </summary>
    internal static class CreateCursor
    {
        public static Cursor CreateNewCursorTransp(Bitmap picture, Bitmap pointer)
        {
            try
            {
                using (Bitmap image = new Bitmap(Math.Max(picture.Width, pointer.Width), Math.Max(picture.Height, pointer.Height), PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.DrawImage(picture, 0, 0, picture.Width, picture.Height);
                        g.DrawImage(pointer, 0, 0, pointer.Width, pointer.Height);
                    }
                    return new Cursor(image.GetHicon());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
