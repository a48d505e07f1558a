using System.Collections.Generic;
using SyraTia.Chat;

namespace ChatHelpers
{
    // The emoticon table as an instance: the conversation view replaces each code by its picture.
    partial class EmoticonImages
    {
        public List<EmoticonInfo> Images = new List<EmoticonInfo>();

        public void LoadImages()
        {
            Images = EmoticonInfo.LoadTable();
        }
    }
}
