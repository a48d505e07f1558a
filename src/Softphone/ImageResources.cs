// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace Softphone
{
    internal class ImageResources : Softphone.AppImages
    {
    }
}
