using System.Linq;

namespace NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA
{
    /// <summary>
    /// The phone number helper (also used as PhoneNumberHelper) under the names the dial pad and the contact phone rows call.
    /// </summary>
    internal partial class ABDPLBKKKAJCPAPBLHNFACGBFLOHEAHNFCEF
    {
        /// <summary> the number without its international prefix ("+", "00", "011", "0"), digits only </summary>
        internal static string OIFGLOPIMFKPLCDLEEGFIIHLINGPIDAFNGAG(string number)
        {
            return new string(normalizePhoneNumber(number).Where(char.IsDigit).ToArray());
        }

        /// <summary> true when nothing but an international prefix was entered </summary>
        internal static bool MDBOCPMPGCHMKGHKMCDJLKBGBEDHHBHPENDI(string number)
        {
            return isEmptyPhoneNumber(number ?? "");
        }

        internal static string GetCleanNumber(string number)
        {
            return OIFGLOPIMFKPLCDLEEGFIIHLINGPIDAFNGAG(number);
        }
    }
}
