// The Resources name of the image resources class; these members differ in shape from the same names in the base.
using System.Drawing;
using static RennoZa.Common.BlankResourceManager;

namespace Xlite.Properties
{
    internal class Resources : Softphone.AppImages
    {
        // PanelSelectContact
        internal new static Bitmap ButtonCancelHover => Img(32);
        internal new static Bitmap ButtonCancel => Img(32);
        internal new static Bitmap ButtonCancelPressed => Img(32);
    }
}
