// The settings class under the name the files in this namespace use (members in RennoZa.GarsaRo.Properties.ConfigurationSettings).
namespace RennoZa.LanmeniaII.Properties
{
    internal class ConfigurationSettings : RennoZa.GarsaRo.Properties.ConfigurationSettings
    {
    }
}
