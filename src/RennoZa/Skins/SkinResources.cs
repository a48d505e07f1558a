// The skin's images by the names the contact list, the call panel and the chat window use (members in the base).
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace RennoZa.Skins
{
    using Images = Softphone.AppImages;

    internal class SkinResources : Images
    {
        internal class ContactListMenu : Images { }

        internal class CallImages : Images
        {
            internal new static Bitmap VolumeBackground() => Img(27, 111);
        }
    }
}
