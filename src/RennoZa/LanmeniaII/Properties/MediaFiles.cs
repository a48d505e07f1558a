// The MediaFiles name of the image resources class; these members differ in shape from the same names in the base.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace RennoZa.LanmeniaII.Properties
{
    internal class MediaFiles : Softphone.AppImages
    {
        // FormOneCall
        internal new static Bitmap CloseHover => Img(20);
        internal new static Bitmap CloseNormal => Img(20);
        internal new static Bitmap ClosePressed => Img(20);
        internal new static Icon AppIcon => Ico();
    }
}
