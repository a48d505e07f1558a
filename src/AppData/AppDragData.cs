/*
 * Holds the data for one drag operation: a kind tag, either a numeric item id or a string value,
 * display text and detail, and where it was dropped. Two constructors fill either the id or the
 * value, and a third copies every field from another instance.
 */
using RennoZa.GarsaRo.Common;
using System.Drawing;
namespace AppData
{
	internal partial class AppDragData
	{
		public EnumAppDragData DataType;

		public int ItemId;

		public string Value;

		public string Text;

		public string Detail;

		public Point DropLocation;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AppDragData(EnumAppDragData dataType, int itemId, string text = "", string detail = "")
		{
			DataType = dataType;
			ItemId = itemId;
			Text = text;
			Detail = detail;
		}

		/// <summary>
		/// This constructor leaves ItemId at 0, and the id-based one leaves Value null, so readers
		/// check DataType to know which field is meaningful.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AppDragData(EnumAppDragData dataType, string value, string text = "", string detail = "")
		{
			DataType = dataType;
			Value = value;
			Text = text;
			Detail = detail;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AppDragData(AppDragData other)
		{
			DataType = other.DataType;
			ItemId = other.ItemId;
			Value = other.Value;
			Text = other.Text;
			Detail = other.Detail;
			// Only this constructor sets DropLocation; the other two leave it at Point.Empty
			// (0,0).
			DropLocation = new Point(other.DropLocation.X, other.DropLocation.Y);
		}
	}
}
