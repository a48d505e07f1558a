using System.Collections.Generic;
using PoCommon;

namespace SyraTia.Chat
{
    // Other names under which callers read an emoticon's code; the table of all emoticons.
    partial class EmoticonInfo
    {
        public string GetCode() { return GetText(); }

        /// <summary>The code as it stands in HTML-encoded message text.</summary>
        public string GetShortcut() { return GetHtmlText(); }

        /// <summary>Every emoticon code of the program's emoticon table, in matching order.</summary>
        public static List<EmoticonInfo> LoadTable()
        {
            EmoticonDict dict = new EmoticonDict();
            dict.InitTable();
            List<EmoticonInfo> list = new List<EmoticonInfo>();
            foreach (EmoticonMapItem m in dict.EmoticonTable)
            {
                list.Add(new EmoticonInfo(m.Text(), m.Emot(), m.ImageName()));
            }
            return list;
        }
    }
}
