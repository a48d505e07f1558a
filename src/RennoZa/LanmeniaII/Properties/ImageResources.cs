// The ImageResources name of the image resources class, with the phone-type icons of the contact's number row.
using System.Drawing;
using RennoZa.Common;

namespace RennoZa.LanmeniaII.Properties
{
    internal class ImageResources : Softphone.AppImages
    {
        internal static Bitmap PhoneTypeHome() => BlankResourceManager.Img(16);
        internal static Bitmap PhoneTypeMobile() => BlankResourceManager.Img(16);
        internal static Bitmap PhoneTypeWork() => BlankResourceManager.Img(16);
        internal static Bitmap PhoneTypeOther() => BlankResourceManager.Img(16);
    }
}
