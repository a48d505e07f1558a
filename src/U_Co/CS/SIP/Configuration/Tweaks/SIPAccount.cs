using RennoZa.App;
using RennoZa.Common.Contacts;

namespace U_Co.CS.SIP.Configuration.Tweaks
{
    /// <summary>
    /// SIP account helpers of the voicemail list: remote party URI, the contact who left a voicemail, deletion on the server.
    /// </summary>
    internal static class SIPAccount
    {
        /// <summary> "Display Name" &lt;sip:address@domain&gt; </summary>
        public static string joinPartsIntoUri(string displayName, string address, string domain)
        {
            string uri = "<sip:" + address + (string.IsNullOrEmpty(domain) ? "" : "@" + domain) + ">";
            return string.IsNullOrEmpty(displayName) ? uri : "\"" + displayName + "\" " + uri;
        }

        /// <summary>
        /// The caller who left a voicemail, as an unknown contact with one SIP profile; its id follows the
        /// history's rule for unknown contacts ("unknown" + address).
        /// </summary>
        public static Contact getVoicemailInitiationContact(ContactExtractor extractor)
        {
            string name = extractor.HaveUsername ? extractor.Username : extractor.Ident;
            Contact contact = new Contact("unknown" + extractor.Ident);
            contact.FirstName = name;
            contact.DisplayName = name;
            contact.Unknown = true;
            ContactItemProfile profile = new ContactItemProfile();
            profile.ContactID = contact.Id;
            profile.FirstName = name;
            profile.LastName = "";
            profile.Login = extractor.Ident;
            profile.Type = (int)EnumLoginType.ltSip;
            profile.Label = "Sip";
            contact.Profiles.itemAdd(profile);
            contact.CurrentProfile = 0;
            return contact;
        }

        /// <summary> Asks the voicemail server, through the SIP engine, to delete one voicemail. </summary>
        public static void SendDeleteVoicemail(string voicemailId)
        {
            if (AppCenter.Instance != null)
            {
                AppCenter.Instance.SendDeleteVoicemail(voicemailId);
            }
        }
    }
}
