// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace ContactViews.Properties
{
    internal class Resources : Softphone.AppImages
    {
    }
}
