// The Resources name of the image resources class; these members differ in shape from the same names in the base.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace ApplicationSkins.Properties
{
    internal class Resources : Softphone.AppImages
    {
        // PanelCallHandler
        internal new static Bitmap CallVideoHover => Img(24);
        internal new static Bitmap CallVideoPressed => Img(24);
        internal new static Bitmap CallAudioHover => Img(24);
        internal new static Bitmap CallAudioPressed => Img(24);

        // PanelDetailsCommonHeader.Designer
        internal new static Bitmap CancelHover => Img(22, 30);
        internal new static Bitmap Cancel => Img(22, 30);
        internal new static Bitmap CancelPressed => Img(22, 30);
    }
}
