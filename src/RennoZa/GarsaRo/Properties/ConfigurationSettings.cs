namespace RennoZa.GarsaRo.Properties
{
    internal class ConfigurationSettings
    {
        internal static ConfigurationSettings Default { get; } = new ConfigurationSettings();
    }
}
