// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace Softphone_2010.Properties
{
    internal class Resources : Softphone.AppImages
    {
    }
}
