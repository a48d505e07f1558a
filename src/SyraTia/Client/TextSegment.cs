using SyraTia.Chat;

namespace SyraTia.Client
{
    /// <summary>
    /// One measured piece of a laid-out line: a chat element (text or emoticon) created from its width.
    /// </summary>
    internal class TextSegment : ChatElement
    {
        public TextSegment(float width, string text) : base(0f, text)
        {
            Width = width;
        }

        public TextSegment(float width, EmoticonInfo emoticon) : base(0f, emoticon)
        {
            Width = width;
        }

        public SegmentType Type
        {
            get { return ElementType == RennoZa.GarsaRo.Chat.Helpers.EnumChatElem.eclEmot ? SegmentType.Emoticon : SegmentType.Text; }
        }

        public float Left
        {
            get { return Offset; }
            set { Offset = value; }
        }
    }
}
