// The image resources class under the name the files here use (members in Softphone.AppImages).
namespace ApplicationSkins
{
    internal class SkinResources : RennoZa.Skins.SkinResources
    {
    }
}
