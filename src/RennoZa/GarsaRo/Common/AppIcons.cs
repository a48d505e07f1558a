// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace RennoZa.GarsaRo.Common
{
    internal class AppIcons : Softphone.AppImages
    {
    }
}
