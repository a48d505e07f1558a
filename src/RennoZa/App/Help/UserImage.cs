/*
 * Loads a picture from a file path and keeps a full-size copy plus a square thumbnail of ThumbSize
 * pixels. If loading fails, both images and the stored path are cleared.
 */
using System.Drawing;

namespace RennoZa.App.Help
{
    class UserImage
    {
        public Bitmap fullImage;
        public Bitmap thumbImage;

        protected string imagePath =
            "";
        public static int ThumbSize =
            40;

        public string getImagePath()
        {
            return imagePath;
        }

        public void setImagePath(string path)
        {
            imagePath = path;

            try
            {
                // The file's bitmap is copied and then disposed, so the copy stays in memory and
                // GDI+ does not keep the file locked.
                using (Bitmap loadedImage = new Bitmap(imagePath))
                {
                    fullImage = new Bitmap(loadedImage);
                }

                // The thumbnail is stretched to ThumbSize by ThumbSize (40×40 by default),
                // whatever the source's aspect ratio.
                thumbImage = new Bitmap(fullImage,
                    ThumbSize, ThumbSize);
            }
            catch
            {
                fullImage = null;
                thumbImage = null;
                imagePath = "";
            }
        }

        public Bitmap getFullImage()
        {
            return fullImage;
        }
        public Bitmap getThumbImage()
        {
            return thumbImage;
        }
    }
}
