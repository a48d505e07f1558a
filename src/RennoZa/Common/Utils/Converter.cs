// Small conversions the application core uses on user input.
namespace RennoZa.Common.Utils
{
    public static class Converter
    {
        /// <summary>The string without surrounding white space; null stays null.</summary>
        public static string SafeTrim(string value)
        {
            return value == null ? null : value.Trim();
        }
    }
}
