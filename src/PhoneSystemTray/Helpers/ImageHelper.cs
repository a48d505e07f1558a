using System.Drawing;
using RennoZa.GarsaRo.Chat.Helpers;

namespace PhoneSystemTray.Helpers
{
    internal static class ImageHelper
    {
        public static Image GetImage(EmotEnum emoticon)
        {
            return ChatHelpers.EmoticonImages.GetEmoticon(emoticon);
        }
    }
}
