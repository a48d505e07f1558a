/*
 * Holds a country's name, initials, prefix and flag as plain public fields.
 */
using Newtonsoft.Json;

namespace RennoZa.GarsaRo.Contacts
{
    public class ClassCountry
    {

        public string Name;
        public string Initials;
        public string Flag;
        public string Prefix;
        /// <summary>
        /// Prefix comes third and flag fourth, unlike the field order above.
        /// </summary>
        public ClassCountry(string s_Name,string s_Initials, string s_Prefix,string s_Flag)
        {
            Name = s_Name;
            Initials = s_Initials;
            Prefix = s_Prefix;
            Flag = s_Flag;
        }
    }
}
