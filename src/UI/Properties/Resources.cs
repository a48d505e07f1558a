// The Resources name of the image resources class; these members differ in shape from the same names in the base.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace UI.Properties
{
    internal class Resources : Softphone.AppImages
    {
        // PanelCallControls
        internal new static Bitmap Volume() => Img(27, 41);
        internal new static Bitmap Hold() => Img(27, 41);
        internal new static Bitmap Unhold() => Img(27, 41);
    }
}
