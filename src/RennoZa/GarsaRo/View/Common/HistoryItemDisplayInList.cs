/*
 * Renders one call-history entry as a fixed-height list row and lets the user act on it.
 * updateThisView compares the item with a cached snapshot (isChanged and storeState) and only then
 * repaints a background bitmap with the avatar, name, date and call-type icon. On every update,
 * updateProfileSlots keeps one clickable label per contact profile, with the current profile as
 * the first, large slot. Clicking another slot marks the contact as switching and plans slot
 * moves, which timer2 steps through before the labels are re-sorted and the chosen profile is
 * written back. Pressing the mouse starts a drag that carries the item id, and dropping it on the
 * same row opens the item's editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.History;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Contacts;
using RennoZa.Common.Controls;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Properties;
using RennoZa.Common.Enumerations;
using RennoZa.GarsaRo.Engine;
using RennoZa.GarsaRo.Animation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Imaging;
using AppData;
using RennoZa.GarsaRo.AddressBook.DisplayControls;


namespace RennoZa.GarsaRo.View.Common
{
#region CLASS HistoryViewInList
    /// <summary>
    /// Row control for a history item. The static layout values below are read from configuration
    /// settings once, when the type initialises, so a later change to a setting does not move rows
    /// already built.
    /// </summary>
    class HistoryItemDisplayInList : HistoryItemDisplayBase
    {
        /// <summary>
        /// Maximum tilt, in degrees, of the avatar frames built by prepareAvatarFrames. With five
        /// frames the tilts are 0.8, 0.4, 0, -0.4 and -0.8 times this value.
        /// </summary>
        public static double RotationAngle = 6.428571428571429;
        /// <summary>
        /// Number of avatar frames. AnimationDuration is also divided by this value to get timer1's
        /// interval.
        /// </summary>
        public static int FrameCount = 5;

        /// <summary>
        /// Offset at which the avatar is drawn inside each frame bitmap.
        /// </summary>
        public static int AvatarPadding = 3;
        /// <summary>
        /// Frame index restored after the frames are rebuilt. With five frames, index 2 is the
        /// untilted one, which matches the static avatar.
        /// </summary>
        public static int InitialFrame = 2;

        /// <summary>
        /// Seconds for one pass through all frames. The constructor turns it into 0.125 / 5 * 1000
        /// = 25 ms for timer1.
        /// </summary>
        public static double AnimationDuration = 0.125;

        #region --- COLORS
        internal static Pen SeparatorPen = new Pen(ConfigurationSettings.Default.COLOR_SEPARATOR_ITEMS, 1f);

        internal static Brush NameBrush = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_NAME_COLOR_NORMAL);
        internal static Font NameFont = ConfigurationSettings.Default.MAIN_LIST_NAME_FONT;

        internal static Brush NameSelectedBrush = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_NAME_COLOR_SELECTED);

        /// <summary>
        /// Avatar position and size. Its Left and Top also serve as the margin around the avatar in
        /// the frame bitmaps and in ItemHeight.
        /// </summary>
        internal static Rectangle AvatarRect = new Rectangle(ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC, ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE);

        internal static Brush DateBrush = new SolidBrush(ConfigurationSettings.Default.MAIN_LIST_DATE_COLOR);
        internal static Font DateFont = ConfigurationSettings.Default.MAIN_LIST_DATE_FONT;

        internal static int TextRight = ConfigurationSettings.Default.MAIN_LIST_TEXT_RIGHT;
        internal static int TextLeft = ConfigurationSettings.Default.MAIN_LIST_TEXT_LEFT;

        /// <summary>
        /// The avatar's top margin is counted above and below it, plus the avatar height and one
        /// pixel for the separator. For example, Y 5 and height 32 give 2*5+32+1 = 43.
        /// </summary>
        internal static int ItemHeight = 2 * ConfigurationSettings.Default.MAIN_LIST_AVATAR_LOC.Y + ConfigurationSettings.Default.MAIN_LIST_AVATAR_SIZE.Height + 1;

        internal static int NameTop = ConfigurationSettings.Default.MAIN_LIST_NAME_TOP;
        internal static int SubTop = ConfigurationSettings.Default.MAIN_LIST_SUB_TOP;

        #endregion

        /// <summary>
        /// Prebuilt tilted avatar images indexed by _frameIndex. They stay null until
        /// drawBackground first runs.
        /// </summary>
        private List<Bitmap> _avatarFrames;
        private int _frameIndex;
        /// <summary>
        /// Together with _lastDisplayName and _avatarHash, these fields are the snapshot that
        /// storeState writes and isChanged compares.
        /// </summary>
        private CallTypeE _lastCallType;
        private int _lastWidth;
        private bool _lastHighlited;
        private long _lastEditedTicks;
        /// <summary>
        /// Copy of the drag data made in onMouseDown, holding the press point. It is cleared once
        /// the drag cursor has been replaced, or when the drag leaves.
        /// </summary>
        private AppDragData _dragData;
        /// <summary>
        /// Planned moves for the current profile switch. Entry 0 is the old current slot, entry 1
        /// is the target slot, and any further entries are slots shifting by one position.
        /// </summary>
        public List<SlotMoveAnimation> slotAnimations;
        /// <summary>
        /// Step of the slot animation. It goes from 0 up to _animSteps and is reset to 0 when the
        /// switch finishes.
        /// </summary>
        private int _animStep;
        /// <summary>
        /// Profile index that applyProfile receives when the slot animation ends.
        /// </summary>
        private int _targetProfile;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;

        // -1 - from high to low, 1 - from low to high
        private int _direction = 1;

        /// <summary>
        /// Avatar hash used for change detection. Both prepareAvatarFrames and storeState write it,
        /// so after a redraw it holds the hash of the contact's full avatar. It starts at -1, which
        /// differs from the 0 recorded for a missing avatar.
        /// </summary>
        private int _avatarHash = -1;
        private string _lastDisplayName = "";
        /// <summary>
        /// One label per profile. Index 0 is the large current slot and the rest follow left to
        /// right, an order that sortSlots restores after each switch.
        /// </summary>
        private List<LabelControl> _slotLabels = new List<LabelControl>();

        /// <summary>
        /// Steps per profile switch. With timer2 at 50 ms, 20 steps take about one second; the
        /// radius and diameter are passed to each SlotMoveAnimation.
        /// </summary>
        private int _animSteps = 20;
        private int _animRadius = 13;
        private int _animDiameter = 6;

        /// <summary>
        /// Slot sizes come from the widths of the current and non-current slot images, and the
        /// labels are made square at those sizes.
        /// </summary>
        private int _bigSlotSize = Resources.slot_small_online_online.Width;
        private int _smallSlotSize = Resources.slot_small_online.Width;

        public HistoryItemDisplayInList()
        {
            InitializeComponent();
            Height = ItemHeight;

            // Converts each frame's share of AnimationDuration to milliseconds. The cast
            // truncates; for example, 0.125/5*1000 gives 25.
            timer1.Interval = (int)(AnimationDuration / FrameCount * 1000);
        }

        /// <summary>
        /// Tells whether the row needs repainting. It returns false while there is no item or
        /// engine, or while the row is narrower than 150 pixels, so nothing is drawn at such
        /// widths. While the contact is marked as switching profiles, it returns true on every
        /// call, so each update during a switch repaints.
        /// </summary>
        public bool isChanged()
        {
        if(item == null || engine == null || Width<150) {
                return false;
            }

            if (item.Contact != null && item.Contact.Custom1 == "Switching"){
                return true;
            }

            if(string.Compare(item.DisplayName, _lastDisplayName) != 0) {
                return true;
        }

            if (_lastEditedTicks != item.DateEdited.Ticks) {
                return true;
            }


            if(item.CallType!=_lastCallType) {
                return true;
        }

            if (_lastWidth != Width) {
                return true;
        }

            if (_lastHighlited != Highlited)
            {
                return true;
        }

            // A missing full avatar counts as hash 0, the same value that storeState records.
            if (_avatarHash != ((item.Contact.AvatarFull == null) ? 0 : item.Contact.AvatarFull.GetHashCode()))
        {
            return true;
        }

            return false;
    }

        /// <summary>
        /// Records the values that isChanged compares. It must run after drawBackground, so the
        /// next update skips the repaint when nothing differs.
        /// </summary>
        public void storeState()
        {
            _lastDisplayName = item.DisplayName;
            _lastCallType = item.CallType;
            _lastWidth = Width;
            _avatarHash = (item.Contact.AvatarFull == null) ? 0 : item.Contact.AvatarFull.GetHashCode(); ;
            _lastHighlited = Highlited;
            _lastEditedTicks = item.DateEdited.Ticks;
    }

        /// <summary>
        /// Paints the whole row into a bitmap that becomes BackgroundImage. The old bitmap is
        /// reused unless it is missing or narrower than the control. Widening therefore allocates a
        /// new bitmap, while shrinking keeps the larger one. The avatar frames are also rebuilt
        /// from the scaled avatar before it is drawn.
        /// </summary>
        public void drawBackground()
        {
            Bitmap _tmp_bmp;

            if (this.BackgroundImage == null || Width > this.BackgroundImage.Width)
            {
                _tmp_bmp = new Bitmap(Width, ItemHeight, PixelFormat.Format32bppArgb);
            }
            else
            {
                _tmp_bmp = (Bitmap)this.BackgroundImage;
            }
            Graphics _g = Graphics.FromImage(_tmp_bmp);
            // Highlighted rows get a light grey fill instead of white. Filling the whole bitmap
            // also erases anything left on a reused bitmap.
            _g.FillRectangle(new SolidBrush(Highlited ? Color.FromArgb(245, 245, 245) : Color.White), new Rectangle(new Point(0, 0), _tmp_bmp.Size));

            // Separator along the bottom pixel row, inset by the same configured amount at both
            // ends.
            _g.DrawLine(SeparatorPen, RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.MAIN_LIST_LINE_LEFT, Height - 1, Width - RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.MAIN_LIST_LINE_LEFT, Height - 1);

            int X_offset = 6;
            int _gap = 6;

            Bitmap _call_type_pic = null;

            // Call types not listed here get no icon.
            switch (item.CallType)
            {
                case CallTypeE.CtCallMissed:
                    _call_type_pic = Resources.call_missed;
                    break;
                case CallTypeE.CtCallNotAnswered:
                    _call_type_pic = Resources.call_notanswered;
                    break;
                case CallTypeE.CtCallRecieved:
                    _call_type_pic = Resources.call_recv;
                    break;
                case CallTypeE.CtCallDialed:
                            _call_type_pic = Resources.call_dialed;
                    break;
            }

            Bitmap _new_img;
            // Falls back to the default avatar when the contact has no icon or has an empty one.
            // Either way, a new bitmap scaled to the avatar size is made.
            if (item.Contact == null ||
                item.Contact.AvatarIcon == null ||
                item.Contact.AvatarIcon.Width < 1 ||
                item.Contact.AvatarIcon.Height < 1)
            {
                _new_img = new Bitmap(Resources.avatar_def, AvatarRect.Size);
            }
            else
            {
                _new_img = new Bitmap(item.Contact.AvatarIcon, AvatarRect.Size);
            }

            // Must run before the avatar is drawn. It may reset _frameIndex and it overwrites
            // _avatarHash, which storeState later replaces with the contact's avatar hash.
            prepareAvatarFrames(_new_img);
            _g.DrawImage(_new_img, AvatarRect);

            string _s3 = DateTranslator.getFormatted(item.DateAdded, true);
            int _date_width = (int)_g.MeasureString(_s3, DateFont).Width;
            // Right-aligns the date 6 pixels from the right edge by subtracting its measured
            // width.
            _g.DrawString(_s3, DateFont, DateBrush, new PointF(Width - X_offset - _date_width  , RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.MAIN_LIST_DATE_TOP));

            // Room for the name runs from 6 pixels right of the avatar to 6 pixels before the
            // right edge. For example, width 352 with avatar left 5 and width 32 gives
            // 352-6-6-32-5 = 303 pixels.
            int _max_width = Width - _gap - X_offset - AvatarRect.Width - AvatarRect.Left;
            string _s1 = fitText(_g, NameFont, _max_width, item.DisplayName);

            _g.DrawString(_s1, NameFont, (Highlited ? NameSelectedBrush : NameBrush), new PointF(_gap + AvatarRect.Left + AvatarRect.Width, NameTop));

            if (_call_type_pic != null)
            {
                // The call-type icon is aligned with the name's left edge, at the configured
                // sub-line top plus twice the avatar's top margin, at its natural size.
                _g.DrawImage(_call_type_pic, new Rectangle(AvatarRect.Left + AvatarRect.Width + _gap,
                                                            SubTop + 2 * AvatarRect.Top, _call_type_pic.Width, _call_type_pic.Height));
            }

            // Assigning the bitmap and then calling Refresh shows the new row at once. DoEvents
            // then processes pending window messages before returning.
            BackgroundImage = _tmp_bmp;

            Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Shortens s until it fits max_width pixels when measured with f. Each pass drops the last
        /// four characters and appends '...', so after the first pass each pass removes the old
        /// ellipsis plus one real character. For example, 'abcdefghi' becomes 'abcde...', then
        /// 'abcd...'. The loop stops at four characters even if the text is still too wide. Null,
        /// empty text or a non-positive width gives an empty string.
        /// </summary>
        public string fitText(Graphics gr, Font f, int max_width, string s)
        {
            if (string.IsNullOrEmpty(s) || s.Length < 1 || max_width <= 0)
            {
                return "";
            }

            string _tmp_empty2 = s;

            while (gr.MeasureString(_tmp_empty2, f).Width > max_width && _tmp_empty2.Length > 4)
            {
                _tmp_empty2 = _tmp_empty2.Substring(0, _tmp_empty2.Length - 4) + "...";
            }
            return _tmp_empty2;
        }

        /// <summary>
        /// Calls the base refresh, then repaints only when isChanged reports a difference and
        /// snapshots the new state. Slots are re-laid out on every call, except when there is no
        /// engine or the engine has refresh suspended.
        /// </summary>
        public override void updateThisView(String b=null)
        {
            if (engine == null) return;
            // Calls the base's parameterless version directly, so it does not come back into the
            // override below.
            base.updateThisView();

            if (engine.isSuspendedRefresh())
            {
                return;
            }

            if (isChanged())
            {
                drawBackground();

                storeState();
            }

            updateProfileSlots();
            
        }

        /// <summary>
        /// Overrides the base refresh by forwarding to the overload above.
        /// </summary>
        public override void updateThisView()
        {
            updateThisView(null);
        }

        /// <summary>
        /// Makes the label count equal the profile count, lays the labels out and sets their
        /// images. Label 0 is the large slot, centred on the avatar's right edge and vertically in
        /// the row. Each later label is small and sits 17 pixels right of the one before. Labels
        /// are added or removed at the end of the list, and then all bounds are recomputed.
        /// </summary>
        public void updateProfileSlots()
        {
            Contact _contact = item.Contact;
            int _offset = 17;
            int _count = _contact.Profiles.Count();

            while(_count> _slotLabels.Count)
            {
                LabelControl _lbl = new LabelControl();
                _lbl.BorderStyle = BorderStyles.NoBorder;

                _lbl.AutoSizeMode = LabelAutoSizeMode.None;
                _lbl.Bounds = 
               new Rectangle(_slotLabels.Count == 0 ?
                new Point(
                AvatarRect.Left + AvatarRect.Width - _bigSlotSize / 2,
                 (Height - _bigSlotSize)/2)
                         :
                new Point(_slotLabels[_slotLabels.Count - 1].Left +  _offset,
                 (Height - _smallSlotSize) / 2),
              _slotLabels.Count == 0 ?
                new Size(_bigSlotSize, _bigSlotSize)
                :
                new Size(_smallSlotSize, _smallSlotSize));

                _lbl.Enabled = true;
                _lbl.BackColor = Color.Transparent;

                _lbl.Click += new EventHandler(onSlotClick);

                _lbl.Parent = this;
                _lbl.BringToFront();
                _slotLabels.Add(_lbl);
            }
            // Surplus labels are detached from the control and dropped from the end of the list.
            while(_count < _slotLabels.Count)
            {
                _slotLabels[_slotLabels.Count - 1].Parent = null;
                _slotLabels.RemoveAt(_slotLabels.Count - 1);
            }

            for (int i = 0; i < _slotLabels.Count; i++)
            {
                _slotLabels[i].Bounds =
               new Rectangle(i == 0 ?
                new Point(
                AvatarRect.Left + AvatarRect.Width - _bigSlotSize / 2,
                 (Height - _bigSlotSize) / 2)
                         :
                new Point(_slotLabels[i - 1].Left + _offset,
                 (Height - _smallSlotSize) / 2),
                 i == 0 ?
                new Size(_bigSlotSize, _bigSlotSize)
                :
                new Size(_smallSlotSize, _smallSlotSize));
            }

            // _counter hands out labels 1, 2 and onward to the non-current profiles in profile
            // order. With three profiles and CurrentProfile 1, profile 1 uses label 0, profile 0
            // uses label 1 and profile 2 uses label 2. This relies on CurrentProfile being one of
            // the profile indexes.
            int _counter = 0;

            for (int i = 0; i < _contact.Profiles.Count(); i++)
            {
                EnumContactState _state = _contact.Profiles.itemAt(i).CurrentState;

                Bitmap _bmp = getSlotImage(_state, i == _contact.CurrentProfile);

                if (i == _contact.CurrentProfile)
                {
                    LabelControl _lbl = _slotLabels[0];
                    _lbl.Appearance.Image = _bmp;
                    _lbl.Appearance.DisabledImage = _bmp;
                    _lbl.Appearance.HoverImage = _bmp;
                    _lbl.Appearance.PressedImage = _bmp;

                }
                else
                {
                    // Non-current slots get lighter hover and pressed images, recoloured toward
                    // white at strengths 70 and 140. The current slot keeps one image for every
                    // state.
                    LabelControl _lbl = _slotLabels[++_counter];
                    _lbl.Appearance.Image = _bmp;
                    _lbl.Appearance.DisabledImage = _bmp;
                    _lbl.Appearance.HoverImage = BitmapProcessor.RecolorImage(_bmp, Color.White, 70);
                    _lbl.Appearance.PressedImage = BitmapProcessor.RecolorImage(_bmp, Color.White, 140);
                }
            }
        }

        /// <summary>
        /// Builds FrameCount tilted images of avatar a. It returns at once when a's hash equals
        /// _avatarHash. Each frame is the avatar on white, with a margin of AvatarRect.Left and Top
        /// on every side, so frames match the area that drawFrame paints over.
        /// </summary>
        public void prepareAvatarFrames(Bitmap a)
        {

            if (_avatarHash == a.GetHashCode())
            {
                return;
            }
            else
            {
                _avatarHash = a.GetHashCode();
            }

            Bitmap _picture_big = new Bitmap(AvatarRect.Width + 2 * AvatarRect.Left, AvatarRect.Height + 2 * AvatarRect.Top);

            Graphics _g1 = Graphics.FromImage(_picture_big);
            _g1.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, _picture_big.Width, _picture_big.Height));
            _g1.DrawImage(a, new Rectangle(AvatarPadding, AvatarPadding, AvatarRect.Width, AvatarRect.Height));

            Bitmap _picture_back = new Bitmap(_picture_big.Width, _picture_big.Height);
            Graphics _g = Graphics.FromImage(_picture_back);
            _g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, _picture_big.Width, _picture_big.Height));

            double _center_x = _picture_big.Width / 2.0;
            double _center_y = _picture_big.Height / 2.0;


            // The radius is half the width. When the bitmap is square, the diagonal radius*sqrt(2)
            // is the distance from the centre to a corner.
            double _radius = _center_x;

            double _diag = Math.Sqrt(2 * _radius * _radius);

            _avatarFrames = new List<Bitmap>();

            // Frame tilt runs linearly from (1-1/FrameCount) to -(1-1/FrameCount) times
            // RotationAngle. For 5 frames the factors are 0.8, 0.4, 0, -0.4 and -0.8, so the
            // middle frame is untilted.
            for (int i = 0; i < FrameCount; i++)
            {
                //detaching two parts
                double _angle = (RotationAngle -
                            (2.0 * (i + 0.5) * RotationAngle) / FrameCount) * Math.PI / 180.0;

                // The three angles point at the upper-left, upper-right and lower-left corners
                // (135, 45 and 225 degrees, with y flipped), turned by _angle. DrawImage with
                // three points maps the picture's matching corners onto them, which rotates it
                // about the centre. At angle 0 on a square bitmap the points are the bitmap's own
                // corners.
                double _a1 = 3.0 * Math.PI / 4.0 + _angle;
                double _a2 = 1.0 * Math.PI / 4.0 + _angle;
                double _a3 = 5.0 * Math.PI / 4.0 + _angle;

                PointF[] _triangle = new PointF[3];

                _triangle[0] = new PointF((float)(_center_x + _diag * Math.Cos(_a1)),
                    (float)(_center_y - _diag * Math.Sin(_a1)));
                _triangle[1] = new PointF((float)(_center_x + _diag * Math.Cos(_a2)),
                    (float)(_center_y - _diag * Math.Sin(_a2)));
                _triangle[2] = new PointF((float)(_center_x + _diag * Math.Cos(_a3)),
                    (float)(_center_y - _diag * Math.Sin(_a3)));

                // Each frame starts from a copy of the white blank, so corners left uncovered by
                // the tilt stay white.
                Bitmap _bmp_tmp = _picture_back.Clone(
                    new Rectangle(0, 0, _picture_big.Width, _picture_big.Height),
                    _picture_back.PixelFormat);

                Graphics _g_tmp = Graphics.FromImage(_bmp_tmp);

                _g_tmp.DrawImage(_picture_big, _triangle);

                _avatarFrames.Add(_bmp_tmp);
            }


            // Restarts the ping-pong from the untilted frame, moving upward.
            _frameIndex = InitialFrame;
            _direction = 1;
        }

        /// <summary>
        /// Highlighting is part of the change snapshot, so refreshing here repaints the row in the
        /// selected colours.
        /// </summary>
        public override void updateHighlited()
        {
            base.updateHighlited();

            updateThisView();
        }

        /// <summary>
        /// Selects the item and opens its editor. onDragDrop calls it when a drag ends on the row
        /// where it started.
        /// </summary>
        private void openItem()
        {
            selectItem();
            showItemEdit();
            updateThisView();
        }

        /// <summary>
        /// Paints frame pos over the top-left corner of the background, covering the avatar area.
        /// It does nothing when there is no background or no frames, or when pos is out of range.
        /// </summary>
        private void drawFrame(int pos)
        {
            if (BackgroundImage == null || _avatarFrames == null || _avatarFrames.Count <= pos) return;

            Graphics gr = Graphics.FromImage(BackgroundImage);

            gr.DrawImage(_avatarFrames[pos], new Point(0, 0));
            Refresh();
        }

        /// <summary>
        /// Moves _frameIndex one step and reverses at either end. Starting from 2 and moving up, it
        /// shows 3 and 4, then 3, 2, 1 and 0, then 1 again.
        /// </summary>
        void onFrameTimerTick(object sender, EventArgs e)
        {
            _frameIndex += _direction;

            drawFrame(_frameIndex);

            if (_frameIndex == FrameCount - 1)
            {
                _direction = -1;
            }

            if (_frameIndex == 0)
            {
                _direction = 1;
            }
        }

        /// <summary>
        /// Only drags that carry AppDragData are accepted, and only as a copy.
        /// </summary>
        private void onDragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// onMouseDown starts a drag on every press, so releasing the button on the same row ends
        /// up here. A call drag whose value equals this item's id opens the item. Call drags are
        /// then reported with no effect, whether or not they matched.
        /// </summary>
        private void onDragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect != DragDropEffects.Copy)
            {
                return;
            }

            if (!e.Data.GetDataPresent(typeof(AppDragData)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            AppDragData _data = (AppDragData)e.Data.GetData(typeof(AppDragData));

            if (item == null)
            {
                return;
            }

            if (_data.DataType == EnumAppDragData.eaddCall)
            {
                if (string.Compare(item.Id, _data.Value) == 0)
                {
                    openItem();
                    _dragData = null;
                }
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Once per drag, swaps in a cursor made from the item's full avatar scaled to 36 by 36, or
        /// from the default drag picture, combined with the drag cursor image. _dragData is cleared
        /// afterwards in every case, so later calls do nothing until the next press.
        /// </summary>
        public void updateDragCursor()
        {
            if (_dragData != null)
            {
                if (_dragData.DataType == EnumAppDragData.eaddCall && _dragData.Value == item.Id)
                {
                    Bitmap _bmp;
                    if (item.Contact != null && item.Contact.AvatarFull != null)
                    {
                        _bmp = new Bitmap(item.Contact.AvatarFull, 36, 36);
                    }
                    else
                    {
                        _bmp = new Bitmap(Resources.avatar_drag);
                    }
                    Cursor.Current = CreateCursor.CreateNewCursorTransp(_bmp, Resources.drag_cursor);
                }
                _dragData = null;
            }
        }

        private void onDragLeave(object sender, EventArgs e)
        {
            updateDragCursor();
            _dragData = null;
        }

        /// <summary>
        /// Changes the cursor only after the pointer has moved more than 5 pixels from the press
        /// point. A move of 3 by 4 pixels is exactly 5 and keeps the default cursor.
        /// </summary>
        private void onDragOver(object sender, DragEventArgs e)
        {
            if (_dragData != null && _dragData.DataType == EnumAppDragData.eaddCall && _dragData.Value == item.Id)
            {
                Point _pt = PointToClient(new Point(e.X, e.Y));
                int _dx = _pt.X - _dragData.DropLocation.X;
                int _dy = _pt.Y - _dragData.DropLocation.Y;
                double _distance = Math.Sqrt(_dx * _dx + _dy * _dy);

                if (_distance > 5.0)
                {
                    updateDragCursor();
                }
            }
        }

        /// <summary>
        /// Turning off the default cursors keeps the cursor set by updateDragCursor in place of the
        /// standard drag cursors.
        /// </summary>
        private void onGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// Stores a copy of the drag data with the press point, then starts the drag. DoDragDrop
        /// does not return until the drag ends.
        /// </summary>
        private void onMouseDown(object sender, MouseEventArgs e)
        {
            if (item == null)
            {
                return;
            }

            AppDragData _data = new AppDragData(EnumAppDragData.eaddCall, item.Id, "", "");
            _data.DropLocation = new Point(e.X, e.Y);
            _dragData = new AppDragData(_data);
            DoDragDrop(_data, DragDropEffects.Copy);
        }

        /// <summary>
        /// Centre of a slot label in control coordinates, or (0, 0) for an index outside the label
        /// list.
        /// </summary>
        public Point getSlotCenter(int index)
        {
            if (index >= 0 && index < _slotLabels.Count)
            {
                Point _tmp_loc = new Point(_slotLabels[index].Location.X + _slotLabels[index].Width / 2,
                                            _slotLabels[index].Location.Y + _slotLabels[index].Height / 2);

                return _tmp_loc;
            }
            return new Point(0, 0);
        }

        /// <summary>
        /// Inverse of getSlotCenter: returns the top-left point that centres the label's current
        /// size on center.
        /// </summary>
        public Point getSlotLocation(Point center, int index)
        {
            if (index >= 0 && index < _slotLabels.Count)
            {
                Point _tmp_loc = new Point(center.X - _slotLabels[index].Width / 2,
                                                                    center.Y - _slotLabels[index].Height/2);

                return _tmp_loc;
            }
            return new Point(0, 0);
        }

        /// <summary>
        /// Starts a switch to the clicked profile. Clicks on the large current slot, and clicks
        /// while the contact is already marked as switching, are ignored. Labels 1 onward list the
        /// non-current profiles, so label k is profile k-1 up to the current index and profile k
        /// after it. For example, with CurrentProfile 1, label 1 is profile 0 and label 2 is
        /// profile 2.
        /// </summary>
        public void onSlotClick(object sender, EventArgs e)
        {
            if (_slotLabels.Count > 0 &&
                _slotLabels[0] == sender) return;

            if (item.Contact.Custom1=="Switching")
            {
                return;
            }

            int _index = -1;

            for (int i = 0; i < _slotLabels.Count; i++)
            {
                if (_slotLabels[i] == sender)
                {
                    _index = i;
                    break;
                }
            }

            if (_index<0) return;

            // This marker blocks further clicks and makes isChanged report a change on every
            // update for as long as it stays set.
            item.Contact.Custom1 = "Switching";

            if(_index<=item.Contact.CurrentProfile)
            {
                startProfileSwitch(_index - 1);
            }
            else
            {
                startProfileSwitch(_index);
            }
            
        }

        /// <summary>
        /// Plans the slot moves for switching to profile idx, computes each path and starts timer2.
        /// _end_idx is the label that now holds idx. _typ2_end is where the current profile will
        /// sit afterwards, because the new order puts idx first and keeps the rest in profile
        /// order. For example, with three profiles, current 0 and idx 2: label 0 goes to position
        /// 1, label 2 to 0 and label 1 to 2, giving profiles 2, 0, 1.
        /// </summary>
        public void startProfileSwitch(int idx)
        {
            if(slotAnimations == null)
            {
                slotAnimations = new List<SlotMoveAnimation>();
            }
            else
            {
                slotAnimations.Clear();
            }

            _targetProfile = idx;

            int _start_idx = 0;
            int _end_idx = idx + (idx < item.Contact.CurrentProfile ? 1 : 0);

            int _typ2_start = 0;
            int _typ2_end = item.Contact.CurrentProfile + (item.Contact.CurrentProfile < idx ? 1 : 0);

            // Entry 0 moves the old current slot from position 0 to _typ2_end and is drawn with
            // that profile's image. onlyTrans is set when it lands beyond position 1.
            SlotMoveAnimation _prop = new SlotMoveAnimation();

            _prop.origin = _start_idx;
            _prop.dest = item.Contact.CurrentProfile;
            _prop.start_pos = getSlotCenter(_start_idx);
            _prop.end_pos = getSlotCenter(_typ2_end);
            _prop.RADIUS = _animRadius;
            _prop.DIAM = _animDiameter;
            _prop.idelta = _animSteps;
            if (_typ2_end > 1)
            {
                _prop.onlyTrans = true;
            }
            slotAnimations.Add(_prop);

            // Entry 1 moves the target slot to position 0. BppOk is set when the target starts
            // beyond position 1, or when the old current slot lands at position 0 or 1.
            _prop = new SlotMoveAnimation();

            _prop.origin = _end_idx;
            _prop.dest = idx;
            _prop.start_pos = getSlotCenter(_end_idx);
            _prop.end_pos = getSlotCenter(_typ2_start);
            _prop.RADIUS = _animRadius;
            _prop.DIAM = _animDiameter;
            _prop.idelta = _animSteps;
            if (_end_idx > 1 || _typ2_end <= 1) _prop.BppOk = true;
            slotAnimations.Add(_prop);

            // When the old current slot lands left of the target's old place, labels _typ2_end up
            // to _end_idx-1 each move one position right to fill the gap.
            if (_typ2_end < _end_idx)
            {
                for (int i = _typ2_end; i < _end_idx; i++)
                {
                    _prop = new SlotMoveAnimation();

                    _prop.origin = i;
                    if (i < item.Contact.CurrentProfile)
                    {
                        _prop.dest = i + 1;
                    }
                    else { _prop.dest = i; }

                    _prop.start_pos = getSlotCenter(i);
                    _prop.end_pos = getSlotCenter(i + 1);

                    _prop.RADIUS = _animRadius;
                    _prop.DIAM = _animDiameter;
                    _prop.idelta = _animSteps;

                    slotAnimations.Add(_prop);
                }
            }

            // When it lands to the right, labels _end_idx+1 up to _typ2_end each move one position
            // left. For example, current 2 and idx 0 give _end_idx 1 and _typ2_end 2, so label 2
            // moves to position 1.
            if (_typ2_end > _end_idx)
            {
                for (int i = _end_idx + 1; i <= _typ2_end; i++)
                {
                    _prop = new SlotMoveAnimation();

                    _prop.origin = i;
                    if (i < item.Contact.CurrentProfile)
                    {
                        _prop.dest = i + 1;
                    }
                    else { _prop.dest = i; }

                    _prop.start_pos = getSlotCenter(i);
                    _prop.end_pos = getSlotCenter(i - 1);

                    _prop.DIAM = _animDiameter;
                    _prop.RADIUS = _animRadius;
                    _prop.idelta = _animSteps;

                    slotAnimations.Add(_prop);
                }
            }

            // Paths must be computed before timer2 starts, because animateSlots reads
            // path[_animStep] from the first tick onward.
            for (int i = 0; i < slotAnimations.Count; i++)
            {
                slotAnimations[i].calculatePath();
            }

            timer2.Start();
        }

        /// <summary>
        /// Picks the slot picture by state, with a separate picture set for the current profile.
        /// States other than online and push use the offline pictures.
        /// </summary>
        public Bitmap getSlotImage(EnumContactState state, bool isCurrent)
        {
            switch (state)
            {
                case EnumContactState.ecsOnline:

                    if (isCurrent)
                    {
                        return Resources.slot_small_online_online;
                    }
                    else
                    {
                        return Resources.slot_small_online;
                    }
                case EnumContactState.ecsPush:

                    if (isCurrent)
                    {
                        return Resources.slot_small_push_online;
                    }
                    else
                    {
                        return Resources.slot_small_push;
                    }
                default:

                    if (isCurrent)
                    {
                        return Resources.slot_small_offline_online;
                    }
                    else
                    {
                        return Resources.slot_small_offline;
                    }
            }
        }

        /// <summary>
        /// Applies step _animStep to every planned move. The old current slot shrinks and the
        /// target grows linearly between the two slot sizes, each redrawn from its profile's
        /// current-slot picture. For example, sizes 20 and 14 at step 10 of 20 give 17. Each label
        /// is then placed with its centre at this step's path point, using the size just set.
        /// </summary>
        public void animateSlots()
        {
            for (int i = 0; i < slotAnimations.Count; i++)
            {
                if(i==0)
                {
                _slotLabels[slotAnimations[i].origin].Size =
                    new Size((int)Math.Round(_bigSlotSize-((double)_animStep / _animSteps)*((_bigSlotSize-_smallSlotSize))),
                    (int)Math.Round(_bigSlotSize-  ((double)_animStep / _animSteps)*( (_bigSlotSize-_smallSlotSize))));
                _slotLabels[slotAnimations[i].origin].Appearance.Image = 
                    new Bitmap(getSlotImage(item.Contact.Profiles.itemAt(slotAnimations[i].dest).CurrentState,true),
                    _slotLabels[slotAnimations[i].origin].Size);
                }

                if(i==1)
                {
                _slotLabels[slotAnimations[i].origin].Size =
                    new Size((int)Math.Round(_smallSlotSize+ ((double)_animStep / _animSteps) * ((_bigSlotSize-_smallSlotSize))),
                    (int)Math.Round(_smallSlotSize+  ((double)_animStep / _animSteps)*( (_bigSlotSize-_smallSlotSize))));
                _slotLabels[slotAnimations[i].origin].Appearance.Image =
                    new Bitmap(getSlotImage(item.Contact.Profiles.itemAt(slotAnimations[i].dest).CurrentState,true),
                    _slotLabels[slotAnimations[i].origin].Size);
                }


                //set location 
                _slotLabels[slotAnimations[i].origin].Location =
                    getSlotLocation(slotAnimations[i].path[_animStep],
                        slotAnimations[i].origin);
            }

        }

        /// <summary>
        /// Runs every 50 ms. After the last step, the labels are sorted by position so that index 0
        /// is again the leftmost large slot. The step counter then resets, the profile is applied
        /// and the timer stops. Sorting must come before the next updateProfileSlots, which fills
        /// the labels by index.
        /// </summary>
        void onSlotTimerTick(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(animateSlots));
            }
            else
            {
                animateSlots();
            }

            _animStep++;

            if (_animStep == _animSteps)
            {
                sortSlots();
                _animStep = 0;

                applyProfile(_targetProfile);
                timer2.Stop();
            }
        }
        
        /// <summary>
        /// Bubble sort of the labels by Left, repeated until a pass makes no swap, so list order
        /// matches screen order after the moves.
        /// </summary>
        void sortSlots()
        {
            bool flag;

            do
            {
                flag = false;

                for (int i = 0; i < _slotLabels.Count - 1; i++)
                {
                    if (_slotLabels[i].Left > _slotLabels[i + 1].Left)
                    {
                        LabelControl _tmp = _slotLabels[i];
                        _slotLabels[i] = _slotLabels[i + 1];
                        _slotLabels[i + 1] = _tmp;
                        flag = true;
                    }
                }

            } while (flag);
        }

        /// <summary>
        /// Makes profile idx the contact's current one. It copies that profile's state to the
        /// contact and marks only that profile as primary. When the engine offers a web API
        /// provider, the updated contact is sent through it. An idx at or above the profile count
        /// is ignored.
        /// </summary>
        public void applyProfile(int idx)
        {
            if (idx >= item.Contact.Profiles.Count())
            {
                return;
            }

            item.Contact.CurrentProfile = idx;
            item.Contact.CurrentState = item.Contact.Profiles.itemAt(idx).CurrentState;
            for (int i = 0; i < item.Contact.Profiles.Count(); i++)
            {
                item.Contact.Profiles.itemAt(i).Primary = i == idx;
            }

            if (engine is IWebApiProvider)
            {
		(engine as IWebApiProvider).VippieIIWebApi.updateContactWebApi(item.Contact);
                
            }
        }

        /// <summary>
        /// Width is part of the change snapshot, so a resize leads to a repaint.
        /// </summary>
        void onResize(object sender, EventArgs e)
        {
            updateThisView();
        }

        /// <summary>
        /// Disposes the timers through the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: timer1 drives the avatar frames and timer2, at 50 ms, drives the slot
        /// switch. Drag, mouse and resize events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.onFrameTimerTick);
            // 
            // timer2
            // 
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.onSlotTimerTick);
            // 
            // HistoryDisplayInList
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.DoubleBuffered = true;
            this.Name = "HistoryDisplayInList";
            this.Padding = new System.Windows.Forms.Padding(6, 3, 5, 2);
            this.Size = new System.Drawing.Size(352, 43);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.onDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.onDragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.onDragOver);
            this.DragLeave += new System.EventHandler(this.onDragLeave);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.onGiveFeedback);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.Resize += new System.EventHandler(this.onResize);
            this.ResumeLayout(false);
        }
    }
#endregion
}
