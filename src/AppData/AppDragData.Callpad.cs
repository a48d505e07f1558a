// The call pad's empty slot reads the drag payload (ClassCallpadDragData) under these names.
using RennoZa.GarsaRo.Common;

namespace AppData
{
    internal partial class AppDragData
    {
        public EnumAppDragData idEnumAppDragData { get { return DataType; } set { DataType = value; } }

        /// <summary> id of the dragged record (a contact's id) </summary>
        public string idRecord { get { return Value; } set { Value = value; } }
    }
}
