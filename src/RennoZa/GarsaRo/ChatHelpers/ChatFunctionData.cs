/*
 * Parses a chat line that may start with a "~[" control tag into its function kind, an id text, a
 * message body and, for attachments, a name, size and path. A line that does not start with "~["
 * comes back as ecfNone with every text field empty. After "~[" the tags ID, CONF and ATT are
 * recognised. An unknown or malformed tag yields ecfUNS, and its Message is replaced by the
 * localized unsupported-chat text.
 */
namespace RennoZa.GarsaRo.ChatHelpers
{
    class ChatFunctionData
    {
        public RennoZa.GarsaRo.Chat.EChatFunction Function;
        public int Id = -1;
        public string IdText = "";
        public string Message = "";
        
        public string AttachmentName = "";
        public string AttachmentSize = "";
        public string AttachmentPath = "";
        public static ChatFunctionData DecodeMessage(string s)
        {
            // Fields keep their empty-string defaults unless a branch below fills them, so callers
            // never see null texts.
            ChatFunctionData ad = new ChatFunctionData();

            int ebEnd, ebStart;

            ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfNone;


            // The tag must sit at index 0. A null s throws here because IndexOf is called on it.
            if (s.IndexOf("~[") == 0)
            {
                // IndexOf returns the first match, so this holds only when "ID" comes right after
                // "~[".
                if (s.IndexOf("ID") == 2)
                {
                    ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfID;
                    // Index 5 skips "~[ID" plus one separator character. For example "~[ID:abc]hi"
                    // has ']' at 8, so IdText is "abc" and Message is "hi".
                    ebStart = 5;
                    ebEnd = s.IndexOf("]");

                    // An empty id such as "~[ID:]" puts ']' at 5, which is not greater than
                    // ebStart, so the line is reported as unsupported.
                    if (ebEnd > ebStart && ebEnd + 1 <= s.Length)
                    {
                        ad.IdText = s.Substring(ebStart, ebEnd - ebStart);
                        if (s.Length > ebEnd + 1)
                            ad.Message = s.Substring(ebEnd + 1);
                        else
                            ad.Message = "";
                    }
                    else
                    {
                        ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfUNS;
                    }

                }
                else if (s.IndexOf("CONF") == 2)
                {
                    ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfCONF;
                    // Index 7 skips "~[CONF" plus one separator. "~[CONF:42]" gives IdText "42",
                    // and any text after ']' is dropped.
                    ebStart = 7;
                    ebEnd = s.IndexOf("]");

                    if (ebEnd > ebStart)
                    {
                        ad.IdText = s.Substring(ebStart, ebEnd - ebStart);
                        ad.Message = "";
                    }
                    else
                    {
                        ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfUNS;
                    }
                    
                }
                else if (s.IndexOf("ATT") == 2)
                {
                    ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfATT;

                    // Each field value starts after a ':' and ends at a space, or at ']' for the
                    // last field, with quotes stripped. For "~[ATT n:'a.txt' s:'12' p:'x']" this
                    // yields name "a.txt", size "12" and path "x". Name and size therefore cannot
                    // contain spaces.
                    ebStart = s.IndexOf(":") + 1;
                    ebEnd = s.IndexOf(" ", ebStart);
                    if (ebEnd > ebStart)
                    {
                        ad.AttachmentName = s.Substring(ebStart, ebEnd - ebStart).Replace("'", "");

                        ebStart = s.IndexOf(":", ebEnd) + 1;
                        ebEnd = s.IndexOf(" ", ebStart);
                    }
                    // If an earlier step failed, ebStart and ebEnd keep their failing values, so
                    // this check and the next one fail too, and the line becomes ecfUNS.
                    if (ebEnd > ebStart)
                    {
                        ad.AttachmentSize = s.Substring(ebStart, ebEnd - ebStart).Replace("'", "");

                        ebStart = s.IndexOf(":", ebEnd) + 1;
                        ebEnd = s.IndexOf("]", ebStart);
                    }
                    if (ebEnd > ebStart)
                    {
                        ad.AttachmentPath = s.Substring(ebStart, ebEnd - ebStart).Replace("'", "");
                        ad.Message = "";
                    }
                    else
                        ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfUNS;
                }
                else
                    ad.Function = RennoZa.GarsaRo.Chat.EChatFunction.ecfUNS;


                // Every unsupported case, whether malformed or an unknown tag, ends here and gets
                // the resource text as Message.
                if (ad.Function == RennoZa.GarsaRo.Chat.EChatFunction.ecfUNS)
                    ad.Message = RennoZa.GarsaRo.Properties.Resources.ChatUnsupportedMessage();
            }
            return ad;
        }//end of DecodeMessage
    }
}
