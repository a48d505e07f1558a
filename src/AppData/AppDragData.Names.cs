using System.Drawing;
using RennoZa.GarsaRo.Common;

namespace AppData
{
    /// <summary>
    /// The list rows read the drag payload under other member names (and the contact row uses the class as DragData).
    /// </summary>
    internal partial class AppDragData
    {
        public EnumAppDragData DragType
        {
            get { return DataType; }
            set { DataType = value; }
        }

        /// <summary> id of the dragged contact (the value of the payload) </summary>
        public string IdSource
        {
            get { return Value; }
            set { Value = value; }
        }

        public string ContactId
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary> where the drag started, kept in DropLocation (copied by the copy constructor) </summary>
        public Point StartPoint
        {
            get { return DropLocation; }
            set { DropLocation = value; }
        }
    }
}
