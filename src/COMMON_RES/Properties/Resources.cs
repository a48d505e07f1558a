// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace COMMON_RES.Properties
{
    internal class Resources : Softphone.AppImages
    {
    }
}
