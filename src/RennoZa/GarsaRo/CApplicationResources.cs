// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace RennoZa.GarsaRo
{
    internal class CApplicationResources : Softphone.AppImages
    {
    }
}
