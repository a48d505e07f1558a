using System.Drawing;

namespace RennoZa.GarsaRo
{
    /// <summary>The size of the thumbnails of pictures sent and received in chat.</summary>
    internal static class ThumbnailHelper
    {
        public static Size GetThumbnailSize() => new Size(160, 120);
    }
}
