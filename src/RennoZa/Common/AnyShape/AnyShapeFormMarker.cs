using System.Windows.Forms;

namespace RennoZa.Common.AnyShape
{
    /// <summary>
    /// Marks a point of an any-shape form whose area belongs to the form.
    /// </summary>
    public class AnyShapeFormMarker : Control
    {
        public AnyShapeFormMarker()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);   // the designers give it a transparent back colour
        }

        /// <summary>Border, in pixels, kept around the marked area.</summary>
        public uint FillBorder { get; set; }
    }
}
