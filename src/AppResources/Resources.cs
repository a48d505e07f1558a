// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace AppResources
{
    internal class Resources : Softphone.AppImages
    {
    }
}
