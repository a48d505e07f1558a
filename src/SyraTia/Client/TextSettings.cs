using System.Collections.Generic;

namespace SyraTia.Client
{
    /// <summary>
    /// Where TextSplitter may break a text that has no emoticon.
    /// </summary>
    internal class TextSettings
    {
        public List<string> Separators = new List<string> { " ", "\t", ",", ".", ";", "!", "?", "-", "/" };
    }
}
