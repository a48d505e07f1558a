using RennoZa.GarsaRo.Chat.Helpers;
using SyraTia.Client;

namespace SyraTia.Chat
{
    // The names under which TextSplitter reads a laid-out piece (TextSegment) and ChatMessages.Message an element.
    partial class ChatElement
    {
        public EnumChatElem type
        {
            get { return ElementType; }
        }

        public SegmentType Type
        {
            get { return ElementType == EnumChatElem.eclEmot ? SegmentType.Emoticon : SegmentType.Text; }
        }

        public float Left
        {
            get { return Offset; }
            set { Offset = value; }
        }
    }
}
