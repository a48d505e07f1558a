using System.Collections.Generic;
using RennoZa.GarsaRo.Chat.Helpers;
using SyraTia.Chat;

namespace PhoneSystemTray.Helpers
{
    /// <summary>
    /// The skin's emoticon codes: the code that the emoticon picker types for each emoticon.
    /// </summary>
    internal class SkinColor
    {
        private readonly Dictionary<EmotEnum, string> codes = new Dictionary<EmotEnum, string>();

        public void Load()
        {
            codes.Clear();
            foreach (EmoticonInfo e in EmoticonInfo.LoadTable())
            {
                if (!codes.ContainsKey(e.GetEmot()))
                {
                    codes.Add(e.GetEmot(), e.GetText());
                }
            }
        }

        public string GetEmoticonCode(EmotEnum emoticon)
        {
            string code;
            return codes.TryGetValue(emoticon, out code) ? code : "";
        }
    }
}
