// The text resources class under the name the files in this namespace use (members in RennoZa.GarsaRo.Properties.Resources).
namespace RennoZa.Common.Properties
{
    internal class Resources : RennoZa.GarsaRo.Properties.Resources
    {
    }
}
