using RennoZa.GarsaRo.Chat.Helpers;

namespace PoCommon
{
    /// <summary>
    /// One entry of the emoticon table: the text typed, the emoticon, and its image file.
    /// </summary>
    class EmoticonMapItem
    {
        private readonly string text;
        private readonly EmotEnum emot;
        private readonly string imageName;

        public EmoticonMapItem(string text, EmotEnum emot, string imageName)
        {
            this.text = text;
            this.emot = emot;
            this.imageName = imageName;
        }

        public string Text()
        {
            return text;
        }

        public EmotEnum Emot()
        {
            return emot;
        }

        public string ImageName()
        {
            return imageName;
        }
    }
}
