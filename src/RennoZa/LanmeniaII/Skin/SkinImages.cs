// The skin images: static members come from the image resources class; Current answers the images the call pad asks for.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace RennoZa.LanmeniaII.Skin
{
    internal class SkinImages : Softphone.AppImages
    {
        internal static SkinImages Current { get; } = new SkinImages();

        // soft.CallPadControl (call pad toggles and ringing animation)
        internal Bitmap GetToggleOnImage() => Img(24);
        internal Bitmap GetToggleOnHoverImage() => Img(24);
        internal Bitmap GetToggleOnPressedImage() => Img(24);
        internal Bitmap GetToggleOffImage() => Img(24);
        internal Bitmap GetToggleOffHoverImage() => Img(24);
        internal Bitmap GetToggleOffPressedImage() => Img(24);
        internal Bitmap GetRingIdleImage() => Img(48);
        internal Bitmap GetRingFrame1() => Img(48);
        internal Bitmap GetRingFrame2() => Img(48);
        internal Bitmap GetRingFrame3() => Img(48);
        internal Bitmap GetRingFrame4() => Img(48);
    }
}
