using System.Collections.Generic;

namespace SyraTia.Client
{
    /// <summary>
    /// One row of laid-out text and emoticon pieces.
    /// </summary>
    internal class TextLine
    {
        public List<TextSegment> Segments = new List<TextSegment>();

        public float Width;

        /// <summary>Places the pieces one after another from the left edge.</summary>
        public void Arrange()
        {
            Width = 0f;
            foreach (TextSegment s in Segments)
            {
                s.Left = Width;
                Width += s.Width;
            }
        }
    }
}
