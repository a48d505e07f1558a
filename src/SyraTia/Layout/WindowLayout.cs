/*
 * Holds mutable position, size and open-panel state for a main window and its side panels, with
 * two helpers that compute right edges from the stored left edge and widths.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace SyraTia.Layout
{
	internal class WindowLayout
	{
		public bool IsDocked;

		public bool IsAttached;

		public bool IsMoving;

		public int Left;

		public int Spacing;

		public int Top;

		public bool IsFirstPanelOpen;

		public bool IsSecondPanelOpen;

		public bool IsThirdPanelOpen;

		public Point MainLocation;

		public Point PanelLocation;

		public Size MainSize;

		public Size PanelSize;

		public int FirstPanelWidth = 250;

		public int FirstPanelHeight = 250;

		public int SecondPanelWidth = 300;

		public int MainHeight = 346;

		public int MainWidth = 346;

		public int ThirdPanelWidth = 300;

		public Point DragOffset = default(Point);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WindowLayout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetMainRight()
		{
			// The right edge of the main window alone: with the defaults and Left at 100, this
			// gives 446.
			return this.Left + this.MainWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetTotalRight()
		{
			// The right edge including the third panel: with Left 100, Spacing 10 and the
			// defaults, this gives 100+346+10+300 = 756.
			return this.Left + this.MainWidth + this.Spacing + this.ThirdPanelWidth;
		}
	}
}
