/*
 * Draws one contact as a row in a list and handles the row's mouse, drag-and-drop and
 * profile-switching behaviour. updateThisView is the entry point: NeedsRedraw compares the contact
 * with the snapshot that StoreDrawnState saved last time, and ChangeListViewType repaints only
 * when something differs. After that, refreshStars and UpdateProfileButtons sync the rank stars
 * and the per-profile status buttons. Hovering makes timerEnter slide a lazily created PanelMenu
 * in from the right edge along a precomputed curve, and moving the pointer away slides it back
 * out. Clicking a secondary profile button starts a timerAvatarDown animation; when it ends,
 * SortButtons restores screen order and AssembleUpMenu makes the chosen profile current.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RennoZa.App;
using RennoZa.Common.Contacts;
using RennoZa.Common.Controls;
using RennoZa.Common.Enumerations;
using RennoZa.GarsaRo.AddressBook.DataModel;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Contacts;
using RennoZa.GarsaRo.Infrastructure;
using RennoZa.GarsaRo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.AddressBook.DisplayControls
{
	internal partial class ContactDisplayInList : ContactItemDisplayBase
	{
		/// <summary>
		/// Direction flag for timerEnter_Tick: true moves ListDrawStep up toward MaxStep (menu
		/// slides in), false moves it down toward 0 (menu slides out).
		/// </summary>
		public bool IsMouseEnteredOnListDisplay;

		/// <summary>
		/// Horizontal offsets from the right edge for pnlMenu, indexed by ListDrawStep, so the list
		/// holds MaxStep + 1 entries; calculateOffColors builds it at the same time the menu is
		/// created.
		/// </summary>
		public List<int> ListPositions;

		/// <summary>
		/// Current frame of the menu slide, kept within 0..MaxStep by timerEnter_Tick.
		/// </summary>
		public int ListDrawStep;

		/// <summary>
		/// The list view type this row was last drawn for; ChangeListViewType changes the row
		/// height only when the engine's value differs from it.
		/// </summary>
		public EnumEngineListViewType LastListViewType;

		public int RankLast;

		public int PrevWidth;

		/// <summary>
		/// The highlight state at the last draw, compared by NeedsRedraw so that a change of
		/// selection triggers a repaint.
		/// </summary>
		private bool _PrevHighlite;

		private bool PanelMenuEnterEventLocked;

		protected bool _IsDontUseBounds;

		private IVippieIIGlobalAccess _VippieIIGlobalAccess;

		private VippieIIWebApiClient _VippieIIWebApi;

		/// <summary>
		/// Set while ChangeListViewType changes Height; the resize this causes calls updateThisView
		/// again, and the flag makes that nested call return early.
		/// </summary>
		private bool _IsChangingViewType;

		private AppCenter _AppCenter;

		private PanelMenu pnlMenu;

		/// <summary>
		/// Null until the favourites view first needs the rank stars; see ChangeListViewType.
		/// </summary>
		private List<LabelControl> btnsStars;

		/// <summary>
		/// Local copy of the drag in progress; the drag handlers clear it to null once a cursor has
		/// been set or the drag ends.
		/// </summary>
		private DragData DraggedData;

		public List<MoveAvatar> MoveAvatarList;

		/// <summary>
		/// Frame counter for the profile-swap animation, 0..AnimationSteps-1; it is reset to 0 when
		/// the animation finishes.
		/// </summary>
		private int animationStep;

		/// <summary>
		/// Profile index that becomes current when the swap animation ends.
		/// </summary>
		private int animationTargetIndex;

		private IContainer components;

		private Timer timerEnter;

		private Timer timerAvatarDown;

		/// <summary>
		/// Last index of ListPositions; at the 50 ms timer interval, 18 steps take about 0.9 s to
		/// slide the menu fully.
		/// </summary>
		public int MaxStep = 18;

		/// <summary>
		/// Number of leading ListPositions entries that keep the menu at or beyond the right edge
		/// before it starts to move in.
		/// </summary>
		public int BounceStep = 3;

		public string PrevDisplayName = "";

		public string PrevStatusLine = "";

		/// <summary>
		/// Starts at -1 so that the first comparison in NeedsRedraw differs from the stored hash or
		/// the 0 that marks a missing avatar.
		/// </summary>
		public int PrevImageHashCode = -1;

		internal Rectangle AvatarBounds = new Rectangle(ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC, ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE);

		/// <summary>
		/// One status button per contact profile. Index 0 always shows the current profile; the
		/// rest follow in profile order, skipping the current one.
		/// </summary>
		private List<LabelControl> btns = new List<LabelControl>();

		/// <summary>
		/// Number of frames in the profile-swap animation; at 50 ms per tick this is about one
		/// second.
		/// </summary>
		private int AnimationSteps = 20;

		private int BouncingDeep = 13;

		private int BouncingSteps = 6;

		/// <summary>
		/// The large size belongs to the current-profile button and the small size to the others;
		/// both are taken from the bitmaps the buttons display.
		/// </summary>
		private int BTNAvatarMaxWidth = Resources.ellipse_greenNEW.Width;

		private int BTNAvatarMinWidth = Resources.ellipse_green.Width;

		/// <summary>
		/// Row height without stars: the avatar plus equal top and bottom margins, plus one pixel
		/// for the separator line. For example, an avatar at Y = 12 that is 36 high gives 61.
		/// </summary>
		internal static int SizeItemHeight = 2 * ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC.Y + ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE.Height + 1;

		/// <summary>
		/// The extra star-row height plus 2 px of spacing leaves room for the stars that
		/// CreateBTNStars places at y = SizeItemHeight.
		/// </summary>
		internal static int SizeItemHeightWithStars = SizeItemHeight + ConfigurationSettings.Default.MAIN_LIST_STAR_SIZE.Height + 2;

		internal static Pen PenSeparator = new Pen(ConfigurationSettings.Default.COLOR_SEPARATOR_ITEMS, 1f);

		internal static Brush BrushNameNormal = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_NAME_COLOR_NORMAL);

		internal static Font FontName = ConfigurationSettings.Default.MAIN_LIST_NAME_FONT;

		internal static Brush BrushNameSelected = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_NAME_COLOR_SELECTED);

		internal static Brush BrushSubColor = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_SUB_COLOR);

		internal static Font FontSub = ConfigurationSettings.Default.MAIN_LIST_SUB_FONT;

		internal static int TextRightOffset = ConfigurationSettings.Default.MAIN_LIST_TEXT_RIGHT;

		internal static int TextLeftOffset = ConfigurationSettings.Default.MAIN_LIST_TEXT_LEFT;

		internal static int NameTop = ConfigurationSettings.Default.MAIN_LIST_NAME_TOP;

		internal static int SubTop = ConfigurationSettings.Default.MAIN_LIST_SUB_TOP;

		public bool IsDontUseBounds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IsDontUseBounds;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IsDontUseBounds = value;
				// Shifts the avatar 22 px to the right when the flag is set. When the flag is set,
				// the hover menu, dragging and star handlers also do nothing.
				AvatarBounds = new Rectangle(ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC.X + (_IsDontUseBounds ? 22 : 0), ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC.Y, ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE.Width, ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE.Height);
			}
		}

		public IVippieIIGlobalAccess VippieIIGlobalAccess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _VippieIIGlobalAccess;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_VippieIIGlobalAccess = value;
			}
		}

		public VippieIIWebApiClient VippieIIWebApi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _VippieIIWebApi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_VippieIIWebApi = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContactDisplayInList()
			: base()
		{
			InitializeComponent();
			// Starts at the starless height; ChangeListViewType switches between the two heights
			// later.
			base.Height = SizeItemHeight;
			_AppCenter = AppCenter.Instance;
			IsMouseEnteredOnListDisplay = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateBTNStars()
		{
			btnsStars = new List<LabelControl>();
			// Creates five star labels, laid side by side in a row below the normal item area.
			for (int i = 0; i < 5; i++)
			{
				LabelControl l = new LabelControl();
				l.Appearance.DisabledImage = Resources.star_disabled;
				l.Appearance.HoverImage = Resources.star_hover;
				l.Appearance.Image = Resources.star_normal;
				l.Appearance.PressedImage = Resources.star_press;
				l.AutoSizeMode = LabelAutoSizeMode.None;
				l.BorderStyle = BorderStyles.NoBorder;
				// A star is lit when its index is below the rank. For example, rank 3 lights stars
				// 0, 1 and 2 and leaves 3 and 4 disabled.
				l.Enabled = item != null && item.Rank > i;
				l.Location = new Point(ConfigurationSettings.Default.MAIN_LIST_STAR_LEFT + i * ConfigurationSettings.Default.MAIN_LIST_STAR_SIZE.Width, SizeItemHeight);
				l.Margin = new Padding(0);
				l.Name = "btnStar01";
				l.Size = ConfigurationSettings.Default.MAIN_LIST_STAR_SIZE;
				l.TabIndex = 4;
				l.GiveFeedback += new GiveFeedbackEventHandler(btnStar_GiveFeedback);
				l.MouseDown += new MouseEventHandler(btnStar_MouseDown);
				// The stars share the row's enter and leave handlers, so moving from the row onto
				// a star keeps the hover menu open.
				l.MouseEnter += new EventHandler(ContactDisplayInList_MouseEnter);
				l.MouseLeave += new EventHandler(ContactDisplayInList_MouseLeave);
				Controls.Add(l);
				btnsStars.Add(l);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreatePanelMenu()
		{
			// Caches the engine's access objects so that later handlers can reach them without
			// recasting.
			if (engine is ContactsEngine)
			{
				VippieIIGlobalAccess = ((ContactsEngine)engine).VippieIIGlobalAccess;
				VippieIIWebApi = ((ContactsEngine)engine).VippieIIWebApi;
			}
			pnlMenu = new PanelMenu();
			pnlMenu.Appearance.BackColor = Color.Transparent;
			pnlMenu.Appearance.Options.UseBackColor = true;
			pnlMenu.BackgroundImageLayout = ImageLayout.None;
			pnlMenu.InviteAction = null;
			pnlMenu.IsCallButtonHidden = false;
			// This starting position is overwritten on the first timerEnter tick, which places the
			// menu from ListPositions.
			pnlMenu.Location = new Point(300, 5);
			pnlMenu.MakeCallAction = null;
			pnlMenu.MakeVideoCallAction = null;
			pnlMenu.Margin = new Padding(0);
			pnlMenu.Name = "pnlMenu";
			pnlMenu.SendMessageAction = null;
			pnlMenu.Size = new Size(82, 34);
			pnlMenu.TabIndex = 6;
			pnlMenu.MouseEnter += new EventHandler(ContactDisplayInList_MouseEnter);
			pnlMenu.MouseLeave += new EventHandler(ContactDisplayInList_MouseLeave);
			pnlMenu.MakeCallAction = new requestActionDelegate(pnlSimpleCall);
			pnlMenu.MakeVideoCallAction = new requestActionDelegate(pnlVideoCall);
			pnlMenu.SendMessageAction = new requestActionDelegate(pnlSendMessage);
			pnlMenu.InviteAction = new requestActionDelegate(pnlInvite);
			if (item != null)
			{
				// Hides the call button for a contact with no profiles. UpdateProfileButtons
				// repeats this on every update.
				pnlMenu.IsCallButtonHidden = item.Profiles.Count() == 0;
			}
			// Must run after Size is set, because the slide curve is derived from pnlMenu.Width.
			calculateOffColors();
			Controls.Add(pnlMenu);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool NeedsRedraw()
		{
			// Rows narrower than 150 px, or rows without an item or engine, are never redrawn.
			if (item == null || engine == null || base.Width < 150)
			{
				return false;
			}
			// Suppresses repaints while a profile swap started by btn_Click is animating.
			if (item.Custom1 == "Switching")
			{
				return false;
			}
			if (string.Compare(item.DisplayName, PrevDisplayName) != 0)
			{
				return true;
			}
			if (string.Compare(item.StatusLine, PrevStatusLine) != 0)
			{
				return true;
			}
			if (PrevWidth != base.Width)
			{
				return true;
			}
			if (LastListViewType != engine.ListViewType)
			{
				return true;
			}
			if (_PrevHighlite != base.Highlited)
			{
				return true;
			}
			// The avatar is compared by hash code, so replacing the image object usually counts as
			// a change even when the pixels are the same.
			if (PrevImageHashCode != (item.AvatarFull != null ? item.AvatarFull.GetHashCode() : 0))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StoreDrawnState()
		{
			// Must run after ChangeListViewType; otherwise the next NeedsRedraw would compare
			// against stale values and redraw again or miss a change.
			PrevDisplayName = item.DisplayName;
			PrevStatusLine = item.StatusLine;
			PrevWidth = base.Width;
			LastListViewType = engine.ListViewType;
			PrevImageHashCode = (item.AvatarFull != null ? item.AvatarFull.GetHashCode() : 0);
			_PrevHighlite = base.Highlited;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeListViewType()
		{
			if (LastListViewType != engine.ListViewType)
			{
				_IsChangingViewType = true;
				// The favourites view needs the taller row with the star strip, and the stars are
				// created the first time this view appears.
				if (engine.ListViewType == EnumEngineListViewType.elvtFav)
				{
					if (!PanelMenuEnterEventLocked && btnsStars == null)
					{
						CreateBTNStars();
					}
					base.Height = SizeItemHeightWithStars;
				}
				else
				{
					base.Height = SizeItemHeight;
				}
				_IsChangingViewType = false;
			}
			Bitmap b;
			// The background bitmap is reused unless the row has become wider than it. The bitmap
			// is always allocated at the taller height, so it fits both row heights.
			if (base.BackgroundImage == null || base.Width > base.BackgroundImage.Width)
			{
				b = new Bitmap(base.Width, SizeItemHeightWithStars, PixelFormat.Format32bppArgb);
			}
			else
			{
				b = (Bitmap)base.BackgroundImage;
			}
			Graphics graphics = Graphics.FromImage(b);
			// Clears the whole bitmap, including any area below the current Height, to the
			// highlight or normal fill before drawing.
			graphics.FillRectangle(new SolidBrush(base.Highlited ? Color.FromArgb(245, 245, 245) : Color.White), new Rectangle(new Point(0, 0), b.Size));
			graphics.DrawLine(PenSeparator, ConfigurationSettings.Default.MAIN_LIST_LINE_LEFT, base.Height - 1, base.Width - ConfigurationSettings.Default.MAIN_LIST_LINE_LEFT, base.Height - 1);
			// Width available for text to the right of the avatar. For example, width 300 with a
			// 10 px left offset, 20 px right offset and a 36 px avatar at x 12 gives 222 px.
			int num = base.Width - TextLeftOffset - TextRightOffset - AvatarBounds.Width - AvatarBounds.Left;
			string text = LimitStringToWidth(graphics, FontName, num, item.DisplayName);
			graphics.DrawString(text, FontName, base.Highlited ? BrushNameSelected : BrushNameNormal, new PointF(TextLeftOffset + AvatarBounds.Left + AvatarBounds.Width, NameTop));
			// Newlines are turned into spaces so that the status text stays on one line.
			string text2 = LimitStringToWidth(graphics, FontSub, num, item.StatusLine.Replace("\n", " "));
			graphics.DrawString(text2, FontSub, BrushSubColor, new PointF(TextLeftOffset + AvatarBounds.Left + AvatarBounds.Width, SubTop));
			// A missing or zero-sized avatar icon is replaced by the default contact image.
			if (item.AvatarIcon == null || item.AvatarIcon.Width < 1 || item.AvatarIcon.Height < 1)
			{
				graphics.DrawImage(Resources.contact_avatar36, AvatarBounds);
			}
			else
			{
				graphics.DrawImage(item.AvatarIcon, AvatarBounds);
			}
			BackgroundImage = b;
			Refresh();
			// Pumps pending messages so that the repaint shows at once, even when updateThisView
			// is called inside a longer loop.
			System.Windows.Forms.Application.DoEvents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string LimitStringToWidth(Graphics g, Font f, int pixelWidth, string sourceString)
		{
			// Returns an empty string for empty text or no available width.
			if (string.IsNullOrEmpty(sourceString) || sourceString.Length < 1 || pixelWidth <= 0)
			{
				return "";
			}
			string text = sourceString;
			// Each pass drops four characters and adds "...", so the text gets one character
			// shorter. For example, "Alexander" becomes "Alexa...", then "Alex...", and so on,
			// stopping at 4 characters even if it still does not fit.
			while (g.MeasureString(text, f).Width > pixelWidth && text.Length > 4)
			{
				text = text.Substring(0, text.Length - 4) + "...";
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void pnlSimpleCall()
		{
			// Target order: primary profile, then the first profile, then the primary phone, then
			// the first phone. The first one found places the call and returns.
			ContactItemProfile contactItemProfile = item.Profiles.Primary;
			if (contactItemProfile == null && item.Profiles.Count() > 0)
			{
				contactItemProfile = item.Profiles.itemAt(0);
			}
			if (contactItemProfile != null)
			{
				item.CallChannel.UseProfile = true;
				item.CallChannel.UseInt = false;
				// The channel index is the chosen profile's Rank, not its position in the list.
				item.CallChannel.ChanellIndex = contactItemProfile.Rank;
				_AppCenter.addNewCallInitEntry(contactItemProfile.Login, item);
				_AppCenter.MakeCall(contactItemProfile.Login, false, 0, false, -1);
				return;
			}
			// Reached only when the contact has no profiles.
			ContactItemPhone contactItemPhone = item.Phones.Primary;
			if (contactItemPhone == null && item.Phones.Count() > 0)
			{
				contactItemPhone = item.Phones.itemAt(0);
			}
			if (contactItemPhone != null)
			{
				item.CallChannel.UseProfile = true;
				item.CallChannel.UseInt = false;
				item.CallChannel.ChanellIndex = contactItemPhone.Rank;
				_AppCenter.addNewCallInitEntry(contactItemPhone.Number, item);
				_AppCenter.MakeCall(contactItemPhone.Number, false, 0, false, -1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void pnlVideoCall()
		{
			// Differs from pnlSimpleCall in passing true as the second MakeCall argument and in
			// having no phone fallback, so contacts with only phones get no video call.
			ContactItemProfile contactItemProfile = item.Profiles.Primary;
			if (contactItemProfile == null && item.Profiles.Count() > 0)
			{
				contactItemProfile = item.Profiles.itemAt(0);
			}
			if (contactItemProfile != null)
			{
				item.CallChannel.UseProfile = true;
				item.CallChannel.UseInt = false;
				item.CallChannel.ChanellIndex = contactItemProfile.Rank;
				_AppCenter.addNewCallInitEntry(contactItemProfile.Login, item);
				_AppCenter.MakeCall(contactItemProfile.Login, true, 0, false, -1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void pnlInvite()
		{
			// Fetches the access object lazily if CreatePanelMenu did not set it.
			if (VippieIIGlobalAccess == null && engine is ContactsEngine)
			{
				VippieIIGlobalAccess = ((ContactsEngine)engine).VippieIIGlobalAccess;
			}
			if (VippieIIGlobalAccess != null)
			{
				VippieIIGlobalAccess.vgaShowInvite();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void pnlSendMessage()
		{
			// Uses the same profile-then-phone order as pnlSimpleCall. A profile is addressed by
			// its Login, and a phone by INT_PREFIX plus its number.
			ContactItemProfile contactItemProfile = item.Profiles.Primary;
			if (contactItemProfile == null && item.Profiles.Count() > 0)
			{
				contactItemProfile = item.Profiles.itemAt(0);
			}
			if (contactItemProfile != null)
			{
				item.MessageChannel.UseProfile = true;
				item.MessageChannel.UseInt = false;
				item.MessageChannel.ChanellIndex = contactItemProfile.Rank;
				if (engine != null && engine is ContactsEngine)
				{
					IVippieIIGlobalAccess vippieIIGlobalAccess = ((ContactsEngine)engine).VippieIIGlobalAccess;
					if (vippieIIGlobalAccess != null)
					{
						vippieIIGlobalAccess.vgaShowSendMessage(item, contactItemProfile.Login);
					}
				}
				return;
			}
			ContactItemPhone contactItemPhone = item.Phones.Primary;
			if (contactItemPhone == null && item.Phones.Count() > 0)
			{
				contactItemPhone = item.Phones.itemAt(0);
			}
			if (contactItemPhone == null)
			{
				return;
			}
			// Only the phone flag and index are changed here; UseProfile and UseInt keep the
			// values they had before.
			item.MessageChannel.UsePhone = true;
			item.MessageChannel.ChanellIndex = contactItemPhone.Rank;
			if (engine != null && engine is ContactsEngine)
			{
				IVippieIIGlobalAccess vippieIIGlobalAccess2 = ((ContactsEngine)engine).VippieIIGlobalAccess;
				if (vippieIIGlobalAccess2 != null)
				{
					vippieIIGlobalAccess2.vgaShowSendMessage(item, ConfigurationSettings.Default.INT_PREFIX + contactItemPhone.Number);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void calculateOffColors()
		{
			ListPositions = new List<int>();
			// Computes ListPositions so that the menu slides in on a cubic ease-out curve. num3
			// equals the cube root of the menu width divided by 15, so the j-th term works out to
			// W − round(W·((15 − j)/15)³).
			double num = MaxStep - BounceStep;
			double num2 = 3.0;
			double num3 = Math.Exp(Math.Log(pnlMenu.Width) / num2) / num;
			// Frame 0 uses -200, which puts the menu 200 px past the right edge. The remaining
			// lead-in frames (1 and 2) use 0, which puts it exactly at the edge.
			for (int i = 0; (double)i < BounceStep; i++)
			{
				if (i == 0)
				{
					ListPositions.Add(-200);
				}
				else
				{
					ListPositions.Add(0);
				}
			}
			// For an 82 px menu: j = 0 gives 0, j = 5 gives 82 − 24 = 58, and j = 15 gives 82, so
			// the whole menu is visible at the last step, ListDrawStep 18.
			for (int j = 0; j <= num; j++)
			{
				ListPositions.Add(pnlMenu.Width - (int)Math.Round(Math.Exp(num2 * Math.Log(num3 * (num - j)))));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void refreshStars()
		{
			if (btnsStars == null || item == null)
			{
				return;
			}
			// Only updates enabled states; the star controls themselves are created once, in
			// CreateBTNStars.
			for (int i = 0; i < btnsStars.Count; i++)
			{
				btnsStars[i].Enabled = item.Rank > i;
			}
			RankLast = item.Rank;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Bitmap GetIconForProfile(EnumContactState state, bool makeOn)
		{
			// Online and push states have their own shapes. Every other state falls back to the
			// gray ellipse, and makeOn picks the large variant used on the current-profile button.
			switch (state)
			{
			case EnumContactState.ecsOnline:
				if (makeOn)
				{
					return Resources.ellipse_greenNEW;
				}
				return Resources.ellipse_green;
			case EnumContactState.ecsPush:
				if (makeOn)
				{
					return Resources.triangle_greenNEW;
				}
				return Resources.triangle_green;
			default:
				if (makeOn)
				{
					return Resources.ellipse_grayNEW;
				}
				return Resources.ellipse_gray;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void updateThisView()
		{
			// The parameterless overload exists to satisfy the base class and simply forwards to
			// the main overload.
			updateThisView(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void updateThisView(string src = null)
		{
			if (engine == null)
			{
				return;
			}
			// Runs the base update before any of this class's early exits.
			base.updateThisView();
			// This guard is what stops the Resize caused by a height change inside
			// ChangeListViewType from starting a nested redraw.
			if (_IsChangingViewType)
			{
				return;
			}
			if (engine.isSuspendedRefresh())
			{
				return;
			}
			// Repaints and saves a new snapshot only when something visible has changed. Stars and
			// profile buttons are refreshed on every call.
			if (NeedsRedraw())
			{
				ChangeListViewType();
				StoreDrawnState();
			}
			refreshStars();
			UpdateProfileButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateProfileButtons()
		{
			// Horizontal spacing in pixels between consecutive secondary profile buttons.
			int outLeftOffsetForMenu = 17;
			int count = item.Profiles.Count();
			if (pnlMenu != null)
			{
				pnlMenu.IsCallButtonHidden = count == 0;
			}
			// Adds or removes labels until there is exactly one per profile. Button 0 is the large
			// one centred on the avatar's right edge, and each later button sits 17 px to the
			// right of the previous one.
			while (count > btns.Count)
			{
				LabelControl labelControl = new LabelControl();
				labelControl.BorderStyle = BorderStyles.NoBorder;
				labelControl.AutoSizeMode = LabelAutoSizeMode.None;
				labelControl.Size = ((btns.Count == 0) ? new Size(BTNAvatarMaxWidth, BTNAvatarMaxWidth) : new Size(BTNAvatarMinWidth, BTNAvatarMinWidth));
				labelControl.Location = ((btns.Count == 0) ? new Point(AvatarBounds.Left + AvatarBounds.Width - BTNAvatarMaxWidth / 2, AvatarBounds.Top + (AvatarBounds.Height - BTNAvatarMaxWidth) / 2) : new Point(btns[btns.Count - 1].Left + outLeftOffsetForMenu, AvatarBounds.Top + (AvatarBounds.Height - BTNAvatarMinWidth) / 2));
				labelControl.Enabled = true;
				labelControl.BackColor = Color.Transparent;
				labelControl.Click += new EventHandler(btn_Click);
				labelControl.Parent = this;
				labelControl.BringToFront();
				btns.Add(labelControl);
			}
			while (count < btns.Count)
			{
				btns[btns.Count - 1].Parent = null;
				btns.RemoveAt(btns.Count - 1);
			}
			// Re-applies sizes and positions to every button, because the swap animation leaves
			// them resized and moved.
			for (int i = 0; i < btns.Count; i++)
			{
				btns[i].Size = ((i == 0) ? new Size(BTNAvatarMaxWidth, BTNAvatarMaxWidth) : new Size(BTNAvatarMinWidth, BTNAvatarMinWidth));
				btns[i].Location = ((i == 0) ? new Point(AvatarBounds.Left + AvatarBounds.Width - BTNAvatarMaxWidth / 2, AvatarBounds.Top + (AvatarBounds.Height - BTNAvatarMaxWidth) / 2) : new Point(btns[i - 1].Left + outLeftOffsetForMenu, AvatarBounds.Top + (AvatarBounds.Height - BTNAvatarMinWidth) / 2));
			}
			// Maps profiles to buttons. For example, with three profiles and CurrentProfile 1:
			// profile 0 goes to btns[1], profile 1 to btns[0], and profile 2 to btns[2].
			int nextButton = 0;
			for (int j = 0; j < btns.Count; j++)
			{
				EnumContactState state = item.Profiles.itemAt(j).CurrentState;
				Bitmap icon = GetIconForProfile(state, j == item.CurrentProfile);
				if (j == item.CurrentProfile)
				{
					btns[0].Appearance.Image = icon;
					btns[0].Appearance.DisabledImage = icon;
					btns[0].Appearance.HoverImage = icon;
					btns[0].Appearance.PressedImage = icon;
				}
				else
				{
					LabelControl labelControl = btns[++nextButton];
					labelControl.Appearance.Image = icon;
					labelControl.Appearance.DisabledImage = icon;
					// Secondary buttons get lighter hover and pressed images, recoloured toward
					// white by 70 and 140.
					labelControl.Appearance.HoverImage = BitmapProcessor.RecolorImage(icon, Color.White, 70);
					labelControl.Appearance.PressedImage = BitmapProcessor.RecolorImage(icon, Color.White, 140);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void updateHighlited()
		{
			// Repaints right away so that the highlight fill and name colour follow the selection.
			base.updateHighlited();
			updateThisView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_MouseEnter(object sender, EventArgs e)
		{
			// Creates the menu on first hover and starts the slide-in; rows with IsDontUseBounds
			// set never show it.
			if (!IsDontUseBounds)
			{
				if (pnlMenu == null)
				{
					CreatePanelMenu();
				}
				IsMouseEnteredOnListDisplay = true;
				timerEnter.Start();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_MouseLeave(object sender, EventArgs e)
		{
			// Leaving starts the slide-out. When the pointer moves onto a child control, that
			// control's MouseEnter sets the flag back at once.
			IsMouseEnteredOnListDisplay = false;
			timerEnter.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_Resize(object sender, EventArgs e)
		{
			updateThisView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timerEnter_Tick(object sender, EventArgs e)
		{
			// Each 50 ms tick moves the frame one step toward its end and stops the timer once the
			// end is reached, so re-entering mid-slide continues from the current frame.
			if (IsMouseEnteredOnListDisplay)
			{
				if (ListDrawStep < MaxStep)
				{
					ListDrawStep++;
				}
				else
				{
					timerEnter.Stop();
				}
			}
			if (!IsMouseEnteredOnListDisplay)
			{
				if (ListDrawStep > 0)
				{
					ListDrawStep--;
				}
				else
				{
					timerEnter.Stop();
				}
			}
			// ListPositions exists whenever pnlMenu does, because both are created in
			// CreatePanelMenu.
			if (pnlMenu != null)
			{
				pnlMenu.Left = base.Width - ListPositions[ListDrawStep];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_DragEnter(object sender, DragEventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			// Accepts only drags that carry DragData, and shows the copy effect for them.
			if (!e.Data.GetDataPresent(typeof(DragData)))
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_DragDrop(object sender, DragEventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			// Ignores drops whose effect was not set to Copy by DragEnter.
			if (e.Effect != DragDropEffects.Copy)
			{
				return;
			}
			if (!e.Data.GetDataPresent(typeof(DragData)))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			DragData dragData = (DragData)e.Data.GetData(typeof(DragData));
			if (item == null)
			{
				return;
			}
			// Dropping a contact onto its own row acts like opening it. In every case the drop
			// effect ends as None.
			if (dragData.DataType == EnumAppDragData.eaddContact)
			{
				if (string.Compare(item.Id, dragData.IdSource) == 0)
				{
					selectItem();
					showItemView();
					DraggedData = null;
				}
				e.Effect = DragDropEffects.None;
			}
			else if (dragData.DataType == EnumAppDragData.eaddStar && dragData.IdSource == "")
			{
				// Accepts a star drop only when the source id is empty. It raises the rank by one,
				// saves and re-sorts the contacts, and pushes the contact through the web API.
				e.Effect = DragDropEffects.None;
				item.Rank += 1;
				refreshStars();
				_AppCenter.contactsEngine.itemAddOrUpdate(item);
				_AppCenter.contactsEngine.SortItems();
				if (engine is ContactsEngine)
				{
					((ContactsEngine)engine).VippieIIWebApi.updateContactWebApi(item);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDragCursor()
		{
			if (IsDontUseBounds || DraggedData == null)
			{
				return;
			}
			// Builds the drag cursor from the avatar scaled to 36×36, or from the default drag
			// image, but only while the drag comes from this same row.
			if (DraggedData.DataType == EnumAppDragData.eaddContact && DraggedData.IdSource == item.Id)
			{
				Bitmap bitmap;
				if (item.AvatarFull != null)
				{
					bitmap = new Bitmap(item.AvatarFull, 36, 36);
				}
				else
				{
					bitmap = new Bitmap(Resources.contact_avatar_drag);
				}
				Cursor cursor = CreateCursor.CreateNewCursorTransp(bitmap, Resources.cursor_contact_drag);
				if (cursor != null)
				{
					System.Windows.Forms.Cursor.Current = cursor;
				}
			}
			// Clearing the copy means the cursor is built once per drag and not on every DragOver.
			DraggedData = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_DragLeave(object sender, EventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			SetDragCursor();
			DraggedData = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_DragOver(object sender, DragEventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			if (DraggedData != null && DraggedData.DataType == EnumAppDragData.eaddContact && DraggedData.IdSource == item.Id)
			{
				Point point = base.PointToClient(new Point(e.X, e.Y));
				// Euclidean distance from the mouse-down point. A move of (3, 4) gives 5, which is
				// not enough; a move of (4, 4) gives about 5.66, which sets the cursor.
				double num = Math.Sqrt((point.X - DraggedData.StartPoint.X) * (point.X - DraggedData.StartPoint.X) + (point.Y - DraggedData.StartPoint.Y) * (point.Y - DraggedData.StartPoint.Y));
				if (num > 5.0)
				{
					SetDragCursor();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnStar_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			// Turning off default cursors keeps the cursor chosen here, or in SetDragCursor, from
			// being replaced by the system one.
			e.UseDefaultCursors = false;
			if (DraggedData != null)
			{
				if (DraggedData.DataType == EnumAppDragData.eaddStar && DraggedData.IdSource == item.Id)
				{
					if (VippieIIGlobalAccess == null && engine is ContactsEngine)
					{
						VippieIIGlobalAccess = ((ContactsEngine)engine).VippieIIGlobalAccess;
					}
					if (VippieIIGlobalAccess != null)
					{
						Cursor starOffCursor = VippieIIGlobalAccess.StarOffCursor;
						if (starOffCursor != null)
						{
							System.Windows.Forms.Cursor.Current = starOffCursor;
						}
					}
				}
				// Clears the copy after the first feedback, so the star cursor is chosen only once
				// per drag.
				DraggedData = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnStar_MouseDown(object sender, MouseEventArgs e)
		{
			if (IsDontUseBounds)
			{
				return;
			}
			if (item != null)
			{
				// DraggedData holds a copy, and the original object is handed to DoDragDrop.
				DragData obj = new DragData(EnumAppDragData.eaddStar, item.Id, "", "");
				DraggedData = new DragData(obj);
				if (sender is LabelControl)
				{
					(sender as LabelControl).DoDragDrop(obj, DragDropEffects.Copy);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			if (!IsDontUseBounds)
			{
				e.UseDefaultCursors = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactDisplayInList_MouseDown(object sender, MouseEventArgs e)
		{
			if (IsDontUseBounds || item == null)
			{
				return;
			}
			// Records the press point so that DragOver can measure how far the pointer has moved.
			DragData dragData = new DragData(EnumAppDragData.eaddContact, item.Id, "", "");
			dragData.StartPoint = new Point(e.X, e.Y);
			DraggedData = new DragData(dragData);
			if (VippieIIGlobalAccess == null && engine is ContactsEngine)
			{
				VippieIIGlobalAccess = ((ContactsEngine)engine).VippieIIGlobalAccess;
			}
			if (VippieIIGlobalAccess != null)
			{
				// Publishes the dragged contact for the length of the drag.
				VippieIIGlobalAccess.vgaDraggedContact = item;
			}
			// DoDragDrop blocks until the drag ends. The contact then stays published for another
			// 200 ms before it is cleared.
			DoDragDrop(dragData, DragDropEffects.Copy);
			System.Threading.Thread.Sleep(200);
			if (VippieIIGlobalAccess != null)
			{
				VippieIIGlobalAccess.vgaDraggedContact = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point getNewButtonLocation(int cnt)
		{
			// Returns the centre of a button, or (0, 0) for an index outside btns.
			if (cnt >= 0 && cnt < btns.Count)
			{
				Point location = btns[cnt].Location;
				int x = location.X + btns[cnt].Width / 2;
				Point location2 = btns[cnt].Location;
				return new Point(x, location2.Y + btns[cnt].Height / 2);
			}
			return default(Point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Point CalculateOldButtonPosition(Point center, int cnt)
		{
			if (cnt >= 0 && cnt < btns.Count)
			{
				// Turns a centre point back into a top-left position using the button's current
				// size, which changes during the animation.
				return new Point(center.X - btns[cnt].Width / 2, center.Y - btns[cnt].Height / 2);
			}
			return default(Point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void btn_Click(object sender, EventArgs e)
		{
			// Ignores clicks on the current-profile button and any click while a swap is already
			// running.
			if (btns.Count > 0 && btns[0] == sender || item.Custom1 == "Switching")
			{
				return;
			}
			int num = -1;
			for (int i = 0; i < btns.Count; i++)
			{
				if (btns[i] == sender)
				{
					num = i;
					break;
				}
			}
			if (num >= 0)
			{
				item.Custom1 = "Switching";
				// Converts the button index back to a profile index, undoing the skip of the
				// current profile in UpdateProfileButtons. For example, with CurrentProfile 1,
				// button 1 maps to profile 0 and button 2 maps to profile 2.
				if (num <= item.CurrentProfile)
				{
					StartAnimation(num - 1);
				}
				else
				{
					StartAnimation(num);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartAnimation(int newOld)
		{
			// Reuses the list between animations after clearing it.
			if (MoveAvatarList == null)
			{
				MoveAvatarList = new List<MoveAvatar>();
			}
			else
			{
				MoveAvatarList.Clear();
			}
			animationTargetIndex = newOld;
			int currentButton = 0;
			// clickedButton is the button now showing the target profile. currentTarget is the
			// secondary slot the current profile will occupy once the target becomes current.
			int clickedButton = newOld + ((newOld < item.CurrentProfile) ? 1 : 0);
			int clickedTarget = 0;
			// For example, with four profiles, CurrentProfile 0 and target 3: clickedButton = 3
			// and currentTarget = 1. Button 0 moves to slot 1, button 3 to slot 0, and buttons 1
			// and 2 each shift right by one.
			int currentTarget = item.CurrentProfile + ((item.CurrentProfile < newOld) ? 1 : 0);
			MoveAvatar moveAvatar = new MoveAvatar();
			moveAvatar.ButtonIndex = currentButton;
			moveAvatar.ProfileIndex = item.CurrentProfile;
			moveAvatar.StartPoint = getNewButtonLocation(currentButton);
			moveAvatar.EndPoint = getNewButtonLocation(currentTarget);
			moveAvatar.BouncingDeep = BouncingDeep;
			moveAvatar.BouncingSteps = BouncingSteps;
			moveAvatar.MaxStep = AnimationSteps;
			// IsNotStarted and IsEndReached are flags that MoveAvatar itself interprets when
			// computing the path.
			if (currentTarget > 1)
			{
				moveAvatar.IsNotStarted = true;
			}
			MoveAvatarList.Add(moveAvatar);
			MoveAvatar moveAvatar2 = new MoveAvatar();
			moveAvatar2.ButtonIndex = clickedButton;
			moveAvatar2.ProfileIndex = newOld;
			moveAvatar2.StartPoint = getNewButtonLocation(clickedButton);
			moveAvatar2.EndPoint = getNewButtonLocation(clickedTarget);
			moveAvatar2.BouncingDeep = BouncingDeep;
			moveAvatar2.BouncingSteps = BouncingSteps;
			moveAvatar2.MaxStep = AnimationSteps;
			if (clickedButton > 1 || currentTarget <= 1)
			{
				moveAvatar2.IsEndReached = true;
			}
			MoveAvatarList.Add(moveAvatar2);
			// Buttons between the two slots shift by one position to close the gap. MovePanel
			// reads ProfileIndex only for the first two entries.
			if (currentTarget < clickedButton)
			{
				for (int i = currentTarget; i < clickedButton; i++)
				{
					moveAvatar = new MoveAvatar();
					moveAvatar.ButtonIndex = i;
					if (i < item.CurrentProfile)
					{
						moveAvatar.ProfileIndex = i + 1;
					}
					else
					{
						moveAvatar.ProfileIndex = i;
					}
					moveAvatar.StartPoint = getNewButtonLocation(i);
					moveAvatar.EndPoint = getNewButtonLocation(i + 1);
					moveAvatar.MaxStep = AnimationSteps;
					moveAvatar.BouncingDeep = BouncingDeep;
					moveAvatar.BouncingSteps = BouncingSteps;
					MoveAvatarList.Add(moveAvatar);
				}
			}
			if (currentTarget > clickedButton)
			{
				for (int j = clickedButton + 1; j <= currentTarget; j++)
				{
					moveAvatar = new MoveAvatar();
					moveAvatar.ButtonIndex = j;
					if (j < item.CurrentProfile)
					{
						moveAvatar.ProfileIndex = j + 1;
					}
					else
					{
						moveAvatar.ProfileIndex = j;
					}
					moveAvatar.StartPoint = getNewButtonLocation(j);
					moveAvatar.EndPoint = getNewButtonLocation(j - 1);
					moveAvatar.MaxStep = AnimationSteps;
					moveAvatar.BouncingDeep = BouncingDeep;
					moveAvatar.BouncingSteps = BouncingSteps;
					MoveAvatarList.Add(moveAvatar);
				}
			}
			// All paths are computed before the timer starts, because MovePanel indexes Points by
			// animationStep.
			for (int k = 0; k < MoveAvatarList.Count; k++)
			{
				MoveAvatarList[k].CalculatePoints();
			}
			timerAvatarDown.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MovePanel()
		{
			// Entry 0, the outgoing current profile, shrinks from the large to the small size, and
			// entry 1, the incoming one, grows. For example, with sizes 20 and 14 at step 10 of
			// 20, both are 17.
			for (int i = 0; i < MoveAvatarList.Count; i++)
			{
				if (i == 0)
				{
					btns[MoveAvatarList[i].ButtonIndex].Size = new Size((int)Math.Round(BTNAvatarMaxWidth - (double)animationStep / AnimationSteps * (BTNAvatarMaxWidth - BTNAvatarMinWidth)), (int)Math.Round(BTNAvatarMaxWidth - (double)animationStep / AnimationSteps * (BTNAvatarMaxWidth - BTNAvatarMinWidth)));
					btns[MoveAvatarList[i].ButtonIndex].Appearance.Image = new Bitmap(GetIconForProfile(item.Profiles.itemAt(MoveAvatarList[i].ProfileIndex).CurrentState, true), btns[MoveAvatarList[i].ButtonIndex].Size);
				}
				if (i == 1)
				{
					btns[MoveAvatarList[i].ButtonIndex].Size = new Size((int)Math.Round(BTNAvatarMinWidth + (double)animationStep / AnimationSteps * (BTNAvatarMaxWidth - BTNAvatarMinWidth)), (int)Math.Round(BTNAvatarMinWidth + (double)animationStep / AnimationSteps * (BTNAvatarMaxWidth - BTNAvatarMinWidth)));
					btns[MoveAvatarList[i].ButtonIndex].Appearance.Image = new Bitmap(GetIconForProfile(item.Profiles.itemAt(MoveAvatarList[i].ProfileIndex).CurrentState, true), btns[MoveAvatarList[i].ButtonIndex].Size);
				}
				// Positions each moving button by the centre of its path at this frame, so that
				// buttons that are changing size stay centred.
				btns[MoveAvatarList[i].ButtonIndex].Location = CalculateOldButtonPosition(MoveAvatarList[i].Points[animationStep], MoveAvatarList[i].ButtonIndex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timerAvatarDown_Tick(object sender, EventArgs e)
		{
			// Marshals the move onto the control's thread when needed, then advances the frame.
			if (base.InvokeRequired)
			{
				base.Invoke(new System.Action(MovePanel));
			}
			else
			{
				MovePanel();
			}
			animationStep++;
			// After the last frame: reorder btns to match the new screen positions, commit the new
			// current profile, and stop the timer.
			if (animationStep == AnimationSteps)
			{
				animationStep = 0;
				SortButtons();
				AssembleUpMenu(animationTargetIndex);
				timerAvatarDown.Stop();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SortButtons()
		{
			// Bubble sort of btns by Left, so that index 0 is again the leftmost, large button
			// that UpdateProfileButtons treats as the current one.
			bool flag;
			do
			{
				flag = false;
				LabelControl temp;
				for (int i = 0; i < btns.Count - 1; i++)
				{
					if (btns[i].Left > btns[i + 1].Left)
					{
						temp = btns[i];
						btns[i] = btns[i + 1];
						btns[i + 1] = temp;
						flag = true;
					}
				}
			}
			while (flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssembleUpMenu(int assemble)
		{
			// Ignores target indexes past the end of the profile list.
			if (assemble >= item.Profiles.Count())
			{
				return;
			}
			item.CurrentProfile = assemble;
			item.CurrentState = item.Profiles.itemAt(assemble).CurrentState;
			// Marks exactly one profile as Primary, which makes the call and message actions pick
			// it first.
			for (int num = 0; num < item.Profiles.Count(); num++)
			{
				item.Profiles.itemAt(num).Primary = (num == assemble);
			}
			// Sends the changed current profile to the web API.
			if (engine is ContactsEngine)
			{
				((ContactsEngine)engine).VippieIIWebApi.updateContactWebApi(item);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes both timers, which were created inside it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both timers tick every 50 ms. AllowDrop must stay true for the drag handlers to receive
		/// drops, and the row reacts to mouse, drag and resize through the handlers wired here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
			timerEnter = new Timer(components);
			timerAvatarDown = new Timer(components);
			base.SuspendLayout();
			timerEnter.Interval = 50;
			timerEnter.Tick += new EventHandler(timerEnter_Tick);
			timerAvatarDown.Interval = 50;
			timerAvatarDown.Tick += new EventHandler(timerAvatarDown_Tick);
			AllowDrop = true;
			base.Appearance.BackColor = Color.White;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			DoubleBuffered = true;
			base.Margin = new Padding(0);
			base.Name = "ContactDisplayInList";
			base.Size = new System.Drawing.Size(279, 60);
			DragDrop += new DragEventHandler(ContactDisplayInList_DragDrop);
			DragEnter += new DragEventHandler(ContactDisplayInList_DragEnter);
			DragOver += new DragEventHandler(ContactDisplayInList_DragOver);
			DragLeave += new EventHandler(ContactDisplayInList_DragLeave);
			GiveFeedback += new GiveFeedbackEventHandler(ContactDisplayInList_GiveFeedback);
			MouseDown += new MouseEventHandler(ContactDisplayInList_MouseDown);
			MouseEnter += new EventHandler(ContactDisplayInList_MouseEnter);
			MouseLeave += new EventHandler(ContactDisplayInList_MouseLeave);
			Resize += new EventHandler(ContactDisplayInList_Resize);
			base.ResumeLayout(false);
		}
	}
}
