/*
 * Turns a block of text into display rows of measured segments. Each input line is cut recursively
 * into a binary tree of TextSplitter nodes. A node splits around the first emoticon code it finds,
 * or else around the first separator, or else at the longest prefix that fits the width.
 * BuildLines then walks the tree in order to get a flat list of segments, wraps that list into
 * rows by MaxWidth, and hands each row to a TextLine. Every node in the tree shares the same
 * Settings, Emoticons, Font, Graphics and the static StringFormat.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace SyraTia.Client
{
	internal class TextSplitter
	{
		/// <summary>
		/// Static and created only by Initialize, so Initialize must run before any measuring.
		/// CollectSegments changes its measurable character ranges, and later measurements reuse it
		/// with those ranges.
		/// </summary>
		private static StringFormat measureFormat;

		public TextSplitter()
		{
		}

		/// <summary>
		/// A node is either a leaf holding Text, with all four flags false, or a left subtree, then
		/// an emoticon or a separator, then a right subtree, each part optional.
		/// </summary>
		private bool hasLeft;

		private TextSplitter leftNode;

		private bool hasEmoticon;

		private Emoticon emoticon;

		private bool hasSeparator;

		private string separator;

		private bool hasRight;

		private TextSplitter rightNode;

		/// <summary>
		/// Subtracted from MaxWidth only when Split fits a prefix. WrapSegments compares against
		/// the full MaxWidth.
		/// </summary>
		public static int WidthMargin = 2;

		private static SizeF MeasureSize = new SizeF(2000f, 50f);

		private static RectangleF MeasureRect = new RectangleF(0f, 0f, 2000f, 50f);

		public TextSettings Settings;

		public EmoticonManager Emoticons;

		public Font Font;

		public Graphics Graphics;

		public int MaxWidth;

		public int EmoticonWidth;

		private List<Emoticon> emoticonList;

		private List<string> separators;

		public string Text;

		/// <summary>
		/// Font, Graphics, MaxWidth and EmoticonWidth are not set here, so the caller must assign
		/// them before BuildLines.
		/// </summary>
		public void Initialize()
		{
			this.Settings = new TextSettings();
			this.Emoticons = new EmoticonManager();
			this.Emoticons.Load();
			this.RefreshLists();
			if (measureFormat == null)
			{
				measureFormat = new StringFormat();
				measureFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			}
		}

		/// <summary>
		/// Child nodes call this after copying the parent's Settings and Emoticons, so every node
		/// searches the same lists.
		/// </summary>
		public void RefreshLists()
		{
			this.separators = this.Settings.Separators;
			this.emoticonList = this.Emoticons.DefaultPack.Emoticons;
		}

		public List<TextLine> BuildLines(string b)
		{
			List<TextLine> list = new List<TextLine>();
			List<string> list2 = this.SplitLines(b);
			for (int i = 0; i < list2.Count; i++)
			{
				// The root instance is reused for every line, so flags and child nodes left from
				// the previous line must be cleared.
				this.Reset();
				this.Text = list2[i];
				this.Split();
				List<TextSegment> segments = new List<TextSegment>();
				this.CollectSegments(segments);
				List<List<TextSegment>> rows = new List<List<TextSegment>>();
				this.WrapSegments(segments, rows);
				for (int j = 0; j < rows.Count; j++)
				{
					TextLine textLine = new TextLine();
					for (int k = 0; k < rows[j].Count; k++)
					{
						textLine.Segments.Add(rows[j][k]);
					}
					textLine.Arrange();
					list.Add(textLine);
				}
			}
			return list;
		}

		/// <summary>
		/// Empty lines are dropped. For example, "a\n\nb\n" yields ["a","b"]: the empty piece
		/// between the two newlines is skipped, and the trailing newline ends the loop.
		/// </summary>
		public List<string> SplitLines(string b)
		{
			List<string> list = new List<string>();
			string text = b;
			while (text.Length > 0)
			{
				int num = text.IndexOf("\n");
				if (num >= 0)
				{
					string text2 = text.Substring(0, num);
					if (text2.Length > 0)
					{
						list.Add(text2);
					}
					if (num + 1 < text.Length)
					{
						text = text.Substring(num + 1);
					}
					else
					{
						text = "";
					}
				}
				else
				{
					list.Add(text);
					text = "";
				}
			}
			return list;
		}

		public void Split()
		{
			// Texts shorter than two characters stay leaves without being searched for codes or
			// separators.
			if (string.IsNullOrEmpty(this.Text) || this.Text.Length < 2)
			{
				return;
			}
			string b = "";
			string b2 = "";
			bool flag = false;
			// Emoticons are tried before separators, in list order. The first code that occurs
			// anywhere in Text wins, and the split is made at its first occurrence.
			IEnumerator<Emoticon> enumerator = this.emoticonList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Emoticon current = enumerator.Current;
					int num = this.Text.IndexOf(current.GetCode());
					if (num >= 0)
					{
						flag = true;
						if (num > 0)
						{
							this.hasLeft = true;
							b = this.Text.Substring(0, num);
						}
						this.emoticon = current;
						this.hasEmoticon = true;
						// When the code ends the text, there is no right part.
						if (num + current.GetCode().Length >= this.Text.Length)
						{
							break;
						}
						this.hasRight = true;
						b2 = this.Text.Substring(num + current.GetCode().Length);
						break;
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
			if (!flag)
			{
				List<string>.Enumerator enumerator2 = this.separators.GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						string current2 = enumerator2.Current;
						int num2 = this.Text.IndexOf(current2);
						if (num2 >= 0)
						{
							flag = true;
							if (num2 > 0)
							{
								this.hasLeft = true;
								b = this.Text.Substring(0, num2);
							}
							this.separator = current2;
							this.hasSeparator = true;
							if (num2 + current2.Length >= this.Text.Length)
							{
								break;
							}
							this.hasRight = true;
							b2 = this.Text.Substring(num2 + current2.Length);
							break;
						}
					}
				}
				finally
				{
					enumerator2.Dispose();
				}
			}
			// Runs only when nothing matched. The prefix shrinks one character at a time until it
			// fits MaxWidth minus WidthMargin or is down to one character. For example, with
			// MaxWidth 50, the limit is 48; if "abcd" is the first prefix of "abcdef" that fits,
			// the left part is "abcd" and the right part is "ef".
			if (!this.hasLeft && !this.hasEmoticon && !this.hasSeparator && !this.hasRight)
			{
				int num3 = this.Text.Length + 1;
				float width;
				string text2;
				do
				{
					num3--;
					text2 = this.Text.Substring(0, num3);
					width = this.Graphics.MeasureString(text2, this.Font, TextSplitter.MeasureSize, TextSplitter.measureFormat).Width;
				}
				while (num3 > 1 && width > this.MaxWidth - TextSplitter.WidthMargin);
				if (num3 < this.Text.Length)
				{
					this.hasLeft = true;
					b = text2;
					this.hasRight = true;
					b2 = this.Text.Substring(num3);
				}
			}
			// A fitted prefix has no matches and already fits, so it stays a leaf. The remainder
			// may split again.
			if (!string.IsNullOrEmpty(b))
			{
				this.leftNode = new TextSplitter();
				this.leftNode.Text = b;
				this.leftNode.Settings = this.Settings;
				this.leftNode.Emoticons = this.Emoticons;
				this.leftNode.Font = this.Font;
				this.leftNode.Graphics = this.Graphics;
				this.leftNode.MaxWidth = this.MaxWidth;
				this.leftNode.EmoticonWidth = this.EmoticonWidth;
				this.leftNode.RefreshLists();
				this.leftNode.Split();
			}
			if (!string.IsNullOrEmpty(b2))
			{
				this.rightNode = new TextSplitter();
				this.rightNode.Text = b2;
				this.rightNode.Settings = this.Settings;
				this.rightNode.Emoticons = this.Emoticons;
				this.rightNode.Font = this.Font;
				this.rightNode.Graphics = this.Graphics;
				this.rightNode.MaxWidth = this.MaxWidth;
				this.rightNode.EmoticonWidth = this.EmoticonWidth;
				this.rightNode.RefreshLists();
				this.rightNode.Split();
			}
		}

		/// <summary>
		/// An in-order walk that appends left, then separator or emoticon, then right, so segments
		/// keep the original text order.
		/// </summary>
		public void CollectSegments(List<TextSegment> line)
		{
			if (this.hasLeft)
			{
				this.leftNode.CollectSegments(line);
			}
			if (this.hasSeparator)
			{
				// A separator joins the preceding Text segment and that segment is measured again.
				// For example, "hi" followed by "," becomes a single "hi," segment.
				if (line.Count > 0 && line[line.Count - 1].Type == SegmentType.Text)
				{
					TextSegment segment = line[line.Count - 1];
					segment.Text += this.separator;
					CharacterRange[] ranges = new CharacterRange[]
					{
						new CharacterRange(0, segment.Text.Length)
					};
					// This sets ranges on the shared static format, and they stay in place for
					// every later measurement.
					TextSplitter.measureFormat.SetMeasurableCharacterRanges(ranges);
					Region[] array = this.Graphics.MeasureCharacterRanges(segment.Text, this.Font, TextSplitter.MeasureRect, TextSplitter.measureFormat);
					RectangleF bounds = array[0].GetBounds(this.Graphics);
					segment.Width = bounds.Width;
				}
				else
				{
					SizeF sizeF = this.Graphics.MeasureString(this.separator, this.Font, TextSplitter.MeasureSize, TextSplitter.measureFormat);
					float width = sizeF.Width;
					line.Add(new TextSegment(width, this.separator));
				}
			}
			if (this.hasEmoticon)
			{
				// Emoticons use the fixed EmoticonWidth instead of a measured width.
				line.Add(new TextSegment(EmoticonWidth, this.emoticon));
			}
			if (this.hasRight)
			{
				this.rightNode.CollectSegments(line);
			}
			if (!this.hasLeft && !this.hasEmoticon && !this.hasSeparator && !this.hasRight)
			{
				float width2 = this.Graphics.MeasureString(this.Text, this.Font, TextSplitter.MeasureSize, TextSplitter.measureFormat).Width;
				line.Add(new TextSegment(width2, this.Text));
			}
		}

		/// <summary>
		/// Segments are packed greedily. With MaxWidth 100 and widths 40, 50, 30, the first row
		/// holds 40 and 50, and 30 starts a new row at Left 0.
		/// </summary>
		public void WrapSegments(List<TextSegment> line, List<List<TextSegment>> lines)
		{
			float num = 0f;
			List<TextSegment> list = null;
			for (int i = 0; i < line.Count; i++)
			{
				if (list == null)
				{
					list = new List<TextSegment>();
				}
				if (num + line[i].Width > MaxWidth)
				{
					lines.Add(list);
					list = new List<TextSegment>();
					num = 0f;
				}
				// Left is the offset from the start of the current row.
				line[i].Left = num;
				list.Add(line[i]);
				num += line[i].Width;
			}
			if (list != null)
			{
				lines.Add(list);
			}
		}

		public void Reset()
		{
			this.hasLeft = false;
			this.leftNode = null;
			this.hasEmoticon = false;
			this.emoticon = null;
			this.hasSeparator = false;
			this.separator = "";
			this.hasRight = false;
			this.rightNode = null;
		}
	}
}
