using System.Collections.Generic;

namespace SyraTia.Client
{
    /// <summary>
    /// The emoticon packs known to the text layout; the default pack is the program's emoticon table.
    /// </summary>
    internal class EmoticonManager
    {
        public EmoticonPack DefaultPack = new EmoticonPack();

        public void Load()
        {
            DefaultPack.Emoticons = SyraTia.Chat.EmoticonInfo.LoadTable();
        }
    }

    internal class EmoticonPack
    {
        public List<SyraTia.Chat.EmoticonInfo> Emoticons = new List<SyraTia.Chat.EmoticonInfo>();
    }
}
