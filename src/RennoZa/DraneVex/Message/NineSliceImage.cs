// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace RennoZa.DraneVex.Message
{
    internal class NineSliceImage : Softphone.AppImages
    {
    }
}
