// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace RennoZa.LanmeniaII.Properties
{
    internal class SkinResources : RennoZa.Skins.SkinResources
    {
    }
}
