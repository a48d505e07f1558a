/*
 * Shows each EmotEnum value as a clickable 33x33 picture laid out in a grid, and raises
 * EmoticonSelected with the code string that SkinColor gives for the clicked picture. LoadImages
 * creates the labels and positions only the first one. ArrangeLayout then places the rest relative
 * to it and runs again on every resize. The labels list keeps enum order for layout, while
 * emoticonMap turns a clicked label back into its enum value.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Drawing;
using RennoZa.GarsaRo.Chat.Helpers;
using PhoneSystemTray.Helpers;
using System.Windows.Forms;
using RennoZa.Common.Controls;
using DevExpress.XtraBars.Docking2010.Views;

namespace PhoneSystemTray
{
	internal partial class PanelEmoticons : DevExpress.XtraEditors.XtraUserControl
	{
		List<LabelControl> labels;
		Dictionary<LabelControl, EmotEnum> emoticonMap;
		SkinColor skinColor;
		public event EventHandler<EmoticonSelectedEventArgs> EmoticonSelected;
		/// <summary>
		/// Gap in pixels between pictures and around the grid's edge.
		/// </summary>
		protected static int Spacing = 12;

		/// <summary>
		/// Caps the panel's height, not the number of rows laid out; any further rows are reached
		/// through AutoScroll.
		/// </summary>
		int maxRows = 3;

		/// <summary>
		/// The maximum number of rows that are allowed to be displayed 
		/// at a time.
		/// </summary>
		public int MaxRows
		{
			get { return maxRows; }
			set { maxRows = value; }
		}
		

		public PanelEmoticons(){
			// LoadImages must run before ArrangeLayout, because layout reads labels[0] for its
			// size and position.
			InitializeComponent();
			lblDistancer.BackColor = System.Drawing.Color.Transparent;
			lblDistancer.Height = Spacing;
			emoticonMap = new Dictionary<LabelControl, EmotEnum>();
			labels = new List<LabelControl>();
			skinColor = new SkinColor();
			skinColor.Load();
			LoadImages();
			ArrangeLayout();
		}

		public void LoadImages()
		{
			int c = 0;
			foreach (EmotEnum e in Enum.GetValues(typeof(EmotEnum)))
			{
				LabelControl lc = new LabelControl();
				Bitmap img = new Bitmap(ImageHelper.GetImage(e), new Size(33, 33));
				lc.AutoSizeMode = LabelAutoSizeMode.None;
				lc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				lc.Appearance.Image = img;
				// Hover and pressed images are recoloured toward white, and the pressed image uses
				// the larger amount.
				lc.Appearance.HoverImage = BitmapProcessor.RecolorImage(img,Color.White, 40);
				lc.Appearance.PressedImage = BitmapProcessor.RecolorImage(img, Color.White, 80);
				lc.Size = img.Size;
				lc.Click += LabelClicked;
				lc.Parent = this;
				// The other labels keep their default location until ArrangeLayout moves them.
				if (c == 0)
				{
					lc.Location = new Point(Spacing, Spacing);
				}
				c += 1;
				emoticonMap.Add(lc, e);
				labels.Add(lc);
			}
		}
		/// <summary>
		/// Setting Height raises Resize, which calls ArrangeLayout again. This flag makes that
		/// nested call return at once.
		/// </summary>
		public bool IsArranging;

		public void ArrangeLayout()
		{
			if (IsArranging) { return; }
			if (emoticonMap == null || emoticonMap.Count == 0 || labels.Count == 0) { return; }
			int l = 10;
			int left;
			int top;
			int labelsize = labels.Count > 0 ? labels[0].Height : 0;
			int rows;
			int cols;
			// With Width 241, Spacing 12 and labelsize 33, cols = 229/45 = 5. With 20 labels that
			// gives 4 rows, which is more than 3, so 10 pixels are reserved for the scrollbar:
			// cols = 219/45 = 4 and rows = 5.
			cols = Math.Max(1, (Width - Spacing) / (labelsize + Spacing));
			rows = labels.Count / cols;
			if (rows * cols < labels.Count) { rows++; }
			bool scrolable = rows > 3;
			if (scrolable)
			{
				cols = Math.Max(1, (Width - Spacing - l) / (labelsize + Spacing));
				rows = labels.Count / cols;
				if (rows * cols < labels.Count) { rows++; }
			}
			left = labels[0].Left;
			top = labels[0].Top;
			for (int i = 1; i < labels.Count; i++)
			{
				// Wraps when one more cell would pass the width. When scrolling, at left 147:
				// 147+90 = 237 > 231, so each row holds 4 cells.
				if (left + 2 * (labelsize + Spacing) > (scrolable ? Width - l : Width))
				{
					left = labels[0].Left;
					top = labels[i - 1].Top + labelsize + Spacing;
				}
				else
				{
					left = labels[i - 1].Left + labelsize + Spacing;
					top = labels[i - 1].Top;
				}
				if (labels[i].Left != left || labels[i].Top != top)
					labels[i].Location = new Point(left, top);
			}
			// The Spacing-high label sits below the last row, which keeps a bottom margin inside
			// the scrolled area.
			lblDistancer.Top = top + labels[0].Height;
			IsArranging = true;
			rows = Math.Min(maxRows, rows);
			// With 3 rows: 33*3 + 12*4 = 147.
			Height = labelsize * rows + Spacing * (rows + 1);
			IsArranging = false;
		}


		/// <summary>
		/// Clicks from labels that are not in emoticonMap, or with no subscribers, do nothing.
		/// </summary>
		public void LabelClicked(object sender, EventArgs e)
		{
			if (sender is LabelControl)
			{
				LabelControl ll = sender as LabelControl;
				if (emoticonMap.ContainsKey(ll))
				{
					string unichar = skinColor.GetEmoticonCode(emoticonMap[ll]);
					if (EmoticonSelected != null)
					{
                        EmoticonSelected(this, new EmoticonSelectedEventArgs(unichar));
					}
				}
			}
		}
		private void EmoticonsResize(object sender, EventArgs e)
		{
			ArrangeLayout();
		}
	}

    /// <summary>
    /// Carries the chosen emoticon's code string to EmoticonSelected handlers; the value is fixed
    /// at construction.
    /// </summary>
    internal class EmoticonSelectedEventArgs : EventArgs
	{
		private string emoticon;
	
		public EmoticonSelectedEventArgs(string sender)
		{
            emoticon = sender;
		}

		public string Emoticon
		{
			get { return emoticon; }
		}
	
	}
}
