using System.Linq;

namespace NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA
{
    /// <summary>
    /// The phone number helper (also used as PhoneNumberHelper) under the names the dial pad and the contact phone rows call.
    /// </summary>
    internal partial class ABDPLBKKKAJCPAPBLHNFACGBFLOHEAHNFCEF
    {
        /// <summary> the text without its international prefix ("+", "00", "011", "0"); the directory search sends
        /// what is left as a number, an e-mail or a name </summary>
        internal static string OIFGLOPIMFKPLCDLEEGFIIHLINGPIDAFNGAG(string number)
        {
            return normalizePhoneNumber(number);
        }

        /// <summary> true when nothing but an international prefix was entered </summary>
        internal static bool MDBOCPMPGCHMKGHKMCDJLKBGBEDHHBHPENDI(string number)
        {
            return isEmptyPhoneNumber(number ?? "");
        }

        /// <summary> the number without its international prefix, digits only </summary>
        internal static string GetCleanNumber(string number)
        {
            return new string(normalizePhoneNumber(number).Where(char.IsDigit).ToArray());
        }
    }
}
