// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace RennoZa.LanmeniaII.Common
{
    internal class ChatImages : Softphone.AppImages
    {
    }
}
