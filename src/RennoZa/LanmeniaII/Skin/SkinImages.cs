// The skin images: static members come from the image resources class; Current answers the images the call pad asks for.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace RennoZa.LanmeniaII.Skin
{
    internal class SkinImages : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
        internal static SkinImages Current { get; } = new SkinImages();
    }
}
