using System.Linq;

namespace SyraTia
{
    /// <summary>
    /// The phone number helper (also used as PhoneNumberHelper) under the names the dial pad and the contact phone rows call.
    /// </summary>
    internal partial class PhoneNumberHelper
    {

        /// <summary> true when nothing but an international prefix was entered </summary>
        internal static bool IsEmptyOrPrefixOnly(string number)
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
