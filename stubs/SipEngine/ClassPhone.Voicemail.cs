// Stand-in for the native SIP engine (pjsua wrapper), its voicemail part: what the provider's voicemail server does.
// A call to the user that the user declines or does not answer leaves a voicemail from the caller; the server keeps it
// (here in a file in the user's data folder), announces it at once and again after each registration, and forgets it
// when the application deletes it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SipEngine
{
    public partial class ClassPhone
    {
        static string VoicemailFile => Path.Combine(DataFolder ?? "", "voicemail.txt");

        static string[] Voicemails() => File.Exists(VoicemailFile) ? File.ReadAllLines(VoicemailFile) : new string[0];

        void LeaveVoicemail(string caller)
        {
            string line = Guid.NewGuid().ToString("N") + "\t" + DateTime.Now.ToString("o") + "\t" + caller;
            File.AppendAllLines(VoicemailFile, new[] { line });
            Announce(line);
        }

        void AnnounceVoicemails() { foreach (string line in Voicemails()) Announce(line); }

        void Announce(string line)
        {
            string[] f = line.Split('\t');
            newVoicemail?.Invoke(new SipVoicemail { id = f[0], time = DateTime.Parse(f[1], null, DateTimeStyles.RoundtripKind), from = f[2] });
        }

        public void sendVoicemailDelete(string messageId)
        {
            Post(0, () => File.WriteAllLines(VoicemailFile, Voicemails().Where(l => !l.StartsWith(messageId + "\t")).ToArray()));
        }
    }
}
