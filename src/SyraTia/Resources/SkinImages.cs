// The skin images class under the name the files in this namespace use (members in RennoZa.LanmeniaII.Skin.SkinImages).
namespace SyraTia.Resources
{
    internal class SkinImages : RennoZa.LanmeniaII.Skin.SkinImages
    {
    }
}
