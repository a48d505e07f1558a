// The skin images class under the name the files in this namespace use (members in RennoZa.LanmeniaII.Skin.SkinImages).
namespace RennoZa.GarsaRo.Properties
{
    internal class SkinImages : RennoZa.LanmeniaII.Skin.SkinImages
    {
    }
}
