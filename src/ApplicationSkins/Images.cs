// The Images name of the image resources class; these members differ in shape from the same names in the base.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace ApplicationSkins
{
    internal class Images : Softphone.AppImages
    {
        // LoginCtl.Designer
        internal new static Bitmap CheckboxUnchecked() => Img(17);

        // LoginCtl
        internal new static Bitmap CheckboxChecked() => Img(17);
    }
}
