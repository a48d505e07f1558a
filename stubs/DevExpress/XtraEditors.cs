// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors): thin subclasses of the matching Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LineLocation { Default, Left, Right, Top, Bottom, Center }

    internal static class Dx {
        public static BorderStyle Border(BorderStyles b, BorderStyle def) =>
            b == BorderStyles.NoBorder ? BorderStyle.None : b == BorderStyles.Style3D ? BorderStyle.Fixed3D : b == BorderStyles.Default ? def : BorderStyle.FixedSingle;
        public static Rectangle Align(Size s, Rectangle r, ContentAlignment a) {
            int bit = (int)Math.Log((int)a, 2), col = bit % 4, row = bit / 4;
            return new Rectangle(r.X + (r.Width - s.Width) * col / 2, r.Y + (r.Height - s.Height) * row / 2, s.Width, s.Height);
        }
        public static void SetToolTip(Control c, string text) => ToolTipController.DefaultController.SetToolTip(c, text);
    }

    /// <summary>A label that can also act as an image button (Appearance.Image / HoverImage / PressedImage / DisabledImage).</summary>
    public class LabelControl : Label {
        bool hover, pressed;
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle;
        string toolTip;
        public LabelControl() { base.AutoSize = true; Appearance.Bind(this, UpdateLook); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowHtmlString { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public LineLocation LineLocation { get; set; }
        public Color LineColor { get; set; }
        public ImageCollection HtmlImages { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Dx.SetToolTip(this, value); } }
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = Dx.Border(value, System.Windows.Forms.BorderStyle.None); } }
        public LabelAutoSizeMode AutoSizeMode {
            get => autoSizeMode;
            set { autoSizeMode = value; base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        void UpdateLook() {
            var a = Appearance;
            Image img = !Enabled && a.DisabledImage != null ? a.DisabledImage : pressed && a.PressedImage != null ? a.PressedImage
                : (hover || pressed) && a.HoverImage != null ? a.HoverImage : a.Image;
            if (Image != img && (img != null || a.Options.UseImage)) Image = img;
            if (a.Options.UseImage) ImageAlign = a.ImageAlign;
            if (a.Options.UseTextOptions) TextAlign = a.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
        }
        string DisplayText => AllowHtmlString ? Regex.Replace(Regex.Replace(Text, "<br */?>", "\n"), "<[^>]*>", "") : Text;
        void FitHeight() {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(DisplayText, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        public override Size GetPreferredSize(Size proposedSize) {
            var s = AllowHtmlString ? TextRenderer.MeasureText(DisplayText, Font) + Padding.Size : base.GetPreferredSize(proposedSize);
            return Image == null ? s : new Size(Math.Max(s.Width, Image.Width), Math.Max(s.Height, Image.Height));
        }
        protected override void OnPaint(PaintEventArgs e) {
            if (!AllowHtmlString) { base.OnPaint(e); return; }
            if (Image != null) e.Graphics.DrawImage(Image, Dx.Align(Image.Size, ClientRectangle, ImageAlign));
            TextRenderer.DrawText(e.Graphics, DisplayText, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak
                | (TextAlign.ToString().EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextAlign.ToString().EndsWith("Right") ? TextFormatFlags.Right : 0));
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateLook(); }
        protected override void OnMouseEnter(EventArgs e) { hover = true; UpdateLook(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = pressed = false; UpdateLook(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; UpdateLook(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; UpdateLook(); base.OnMouseUp(e); }

        // Mono's layout moves only the visible anchored controls, .NET's the hidden ones as well (their place is read while
        // hidden, e.g. as the place of other buttons): a hidden label keeps its distance to the right of its panel here.
        bool hidden;
        int distRight;
        protected override void SetVisibleCore(bool value) { hidden = !value; base.SetVisibleCore(value); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) { base.SetBoundsCore(x, y, width, height, specified); KeepDistance(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); KeepDistance(); }
        void KeepDistance() { if (Parent != null) distRight = Parent.DisplayRectangle.Right - Right; }
        internal void LayoutHidden() { if (hidden && (Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right) Left = Parent.DisplayRectangle.Right - distRight - Width; }
    }

    public class PanelControl : Panel, ISupportInitialize {
        BorderStyles borderStyle;
        Image contentImage;
        ContentAlignment contentImageAlignment = ContentAlignment.MiddleCenter;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = Dx.Border(value, System.Windows.Forms.BorderStyle.FixedSingle); } }
        public Image ContentImage { get => contentImage; set { contentImage = value; Invalidate(); } }
        public ContentAlignment ContentImageAlignment { get => contentImageAlignment; set { contentImageAlignment = value; Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); foreach (Control c in Controls) (c as LabelControl)?.LayoutHidden(); }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (contentImage != null) e.Graphics.DrawImage(contentImage, Dx.Align(contentImage.Size, ClientRectangle, contentImageAlignment));
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize {
        public GroupControl() { Appearance.Bind(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl {
        public XtraUserControl() { Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraScrollableControl : ScrollableControl {
        public XtraScrollableControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); AutoScroll = true; Appearance.Bind(this); }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool FireScrollEventOnMouseWheel { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        // a Value set scrolls within the content, as DevExpress does (Mono's own keeps one set while its bar is hidden, counts it
        // as content when the page grows, then scrolls past the end)
        public new ScrollPosition VerticalScroll => new ScrollPosition(this);
        public class ScrollPosition {
            readonly ScrollableControl owner;
            internal ScrollPosition(ScrollableControl owner) { this.owner = owner; }
            public int Maximum => owner.VerticalScroll.Maximum;
            public int Value { get => -owner.AutoScrollPosition.Y; set => owner.AutoScrollPosition = new Point(-owner.AutoScrollPosition.X, value); }
        }
    }

    public class XtraForm : Form {
        public XtraForm() { }
        protected Image BackgroundImageStore { get => BackgroundImage; set => BackgroundImage = value; }
        protected ImageLayout BackgroundImageLayoutStore { get => BackgroundImageLayout; set => BackgroundImageLayout = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class SimpleButton : Button {
        string toolTip;
        public SimpleButton() { Appearance.Bind(this, () => { if (Appearance.Options.UseImage) { Image = Appearance.Image; ImageAlign = Appearance.ImageAlign; } }); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        BorderStyles buttonStyle;
        public BorderStyles ButtonStyle {
            get => buttonStyle;
            set { buttonStyle = value; FlatStyle = value == BorderStyles.Default || value == BorderStyles.Style3D ? FlatStyle.Standard : FlatStyle.Flat; FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1; }
        }
        public string ToolTip { get => toolTip; set { toolTip = value; Dx.SetToolTip(this, value); } }
    }

    public class CheckButton : SimpleButton {
        bool isChecked;
        public bool Checked { get => isChecked; set { isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; } }
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public class SplitterControl : Splitter {
        public SplitterControl() { Appearance.Bind(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ListBoxControl : ListBox, ISupportInitialize {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Text editor; <see cref="Properties"/> forwards to the text box, a RegEx mask refuses text that does not match.</summary>
    public class TextEdit : TextBox {
        readonly RepositoryItemTextEdit properties;
        readonly Label prompt = new Label { ForeColor = SystemColors.GrayText, BackColor = Color.Transparent, Location = new Point(1, 1), AutoSize = true, Visible = false };
        string lastGood = "";
        public TextEdit() {
            properties = CreateProperties();
            properties.owner = this;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            properties.Appearance.Bind(this);
            prompt.Click += (s, e) => Focus();
            Controls.Add(prompt);
            ApplyProperties();
        }
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => properties;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public virtual object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public new BorderStyles BorderStyle { get => properties.BorderStyle; set => properties.BorderStyle = value; }

        protected virtual void ApplyProperties() {
            ReadOnly = properties.ReadOnly;
            PasswordChar = properties.PasswordChar;
            base.BorderStyle = Dx.Border(properties.BorderStyle, System.Windows.Forms.BorderStyle.Fixed3D);
            prompt.Text = properties.NullValuePrompt ?? "";
            UpdatePrompt();
        }
        void UpdatePrompt() => prompt.Visible = Text.Length == 0 && !Focused && !string.IsNullOrEmpty(properties.NullValuePrompt);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); UpdatePrompt(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); UpdatePrompt(); }
        protected override void OnTextChanged(EventArgs e) {
            var m = properties.Mask;
            if (m.MaskType == Mask.MaskType.RegEx && Text.Length > 0 && !Regex.IsMatch(Text, "^(" + m.EditMask + ")$")) {
                int pos = Math.Max(0, SelectionStart - 1);
                Text = lastGood;
                SelectionStart = Math.Min(pos, Text.Length);
                return;
            }
            lastGood = Text;
            UpdatePrompt();
            base.OnTextChanged(e);
        }
    }

    public class MemoEdit : TextEdit {
        public MemoEdit() { Multiline = true; WordWrap = true; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void ApplyProperties() { base.ApplyProperties(); ScrollBars = Properties.ScrollBars; }
    }

    public class ButtonEdit : TextEdit {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
    }

    public class ComboBoxEdit : ComboBox {
        readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        public ComboBoxEdit() {
            properties.owner = this;
            properties.PropertiesChanged += (s, e) => {
                DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Enabled = !properties.ReadOnly;
            };
            properties.Appearance.Bind(this);
        }
        public RepositoryItemComboBox Properties => properties;
        public BorderStyles BorderStyle { get; set; }   // the look of the frame; a ComboBox draws its own
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object EditValue {
            get => SelectedItem ?? Text;
            set { if (value != null && Items.Contains(value)) SelectedItem = value; else { SelectedIndex = -1; Text = value?.ToString() ?? ""; } }
        }
    }

    public class CheckEdit : CheckBox {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit() { properties.owner = this; properties.Appearance.Bind(this); }
        public RepositoryItemCheckEdit Properties => properties;
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
    }

    public class PictureEdit : PictureBox {
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        string toolTip;
        public PictureEdit() {
            properties.owner = this;
            properties.PropertiesChanged += (s, e) => {
                SizeMode = properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
                base.BorderStyle = Dx.Border(properties.BorderStyle, System.Windows.Forms.BorderStyle.Fixed3D);
            };
            properties.Appearance.Bind(this);
        }
        public RepositoryItemPictureEdit Properties => properties;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event EventHandler ImageChanged;
        public new Image Image { get => base.Image; set { base.Image = value; ImageChanged?.Invoke(this, EventArgs.Empty); } }
        public object EditValue { get => Image; set => Image = value as Image; }
        public bool ShowToolTips { get; set; } = true;
        /// <summary>Asks the user for an image file and shows it.</summary>
        public void LoadImage() {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|All files|*.*" })
                if (dlg.ShowDialog(this) == DialogResult.OK) Image = Image.FromFile(dlg.FileName);
        }
        public string ToolTip { get => toolTip; set { toolTip = value; Dx.SetToolTip(this, value); } }
    }

    public class TrackBarControl : TrackBar, ISupportInitialize {
        readonly RepositoryItemTrackBar properties = new RepositoryItemTrackBar();
        bool initializing;
        int? pending;
        public event EventHandler EditValueChanged;
        public TrackBarControl() { properties.owner = this; }
        public RepositoryItemTrackBar Properties => properties;
        public object EditValue { get => Value; set => Value = Convert.ToInt32(value); }
        /// <summary>The position, kept within Minimum..Maximum (set while initializing, it waits for the range).</summary>
        public new int Value {
            get => pending ?? base.Value;
            set { if (initializing) pending = value; else base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
        public new void BeginInit() { initializing = true; base.BeginInit(); }
        public new void EndInit() { base.EndInit(); initializing = false; if (pending is int v) { pending = null; Value = v; } }
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>Date editor; an EditValue that is not a date (null, a text) shows as that text.</summary>
    public class DateEdit : DateTimePicker, Utils.Win.IPopupControl {
        object editValue;
        public event EventHandler EditValueChanged;
        public DateEdit() { Properties.owner = this; EditValue = null; }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public BorderStyles BorderStyle { get; set; }   // the look of the frame; a DateTimePicker draws its own
        public event EventHandler Popup { add => DropDown += value; remove => DropDown -= value; }
        public DateTime DateTime { get => editValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        public object EditValue {
            get => editValue;
            set {
                if (value is DateTime d && d >= MinDate && d <= MaxDate) { editValue = d; Format = DateTimePickerFormat.Short; Value = d; }
                else { editValue = value is DateTime ? null : value; Format = DateTimePickerFormat.Custom; CustomFormat = "'" + (value as string ?? " ").Replace("'", "") + "'"; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnValueChanged(EventArgs e) {
            base.OnValueChanged(e);
            if (!(editValue is DateTime d && d == Value)) EditValue = Value;
        }
        Form Utils.Win.IPopupControl.PopupWindow => null;
    }

    public static class XtraMessageBox {
        public static DialogResult Show(string text, string caption = "") => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }
}

namespace DevExpress.XtraEditors.Controls {
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Minus, Plus, OK, Delete, Undo, Redo, Search, Clear, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsInfo, YearsGroupInfo, QuarterInfo }

    public class EditorButton {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton> {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }
}

namespace DevExpress.XtraEditors.Mask {
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository {
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>Editor settings; the editor that owns them applies them when they change.</summary>
    public class RepositoryItem : Component, ISupportInitialize {
        internal Control owner;
        int lockCount;
        BorderStyles borderStyle;
        bool readOnly;
        public event EventHandler PropertiesChanged;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get; set; } = "";
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (--lockCount == 0) OnPropertiesChanged(); }
        protected virtual void OnPropertiesChanged() { if (lockCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        public virtual void Assign(RepositoryItem item) { borderStyle = item.borderStyle; readOnly = item.readOnly; }
        public virtual BaseEditViewInfo CreateViewInfo() => new BaseEditViewInfo(this);
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
    }

    public class RepositoryItemTextEdit : RepositoryItem {
        string nullValuePrompt;
        char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public override void Assign(RepositoryItem item) {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { nullValuePrompt = t.nullValuePrompt; passwordChar = t.passwordChar; }
        }
        public override BaseEditViewInfo CreateViewInfo() => new TextEditViewInfo(this);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit {
        ScrollBars scrollBars = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit {
        public ComboBox.ObjectCollection Items => ((ComboBox)owner).Items;
        public bool AutoComplete { get => ((ComboBox)owner).AutoCompleteMode != AutoCompleteMode.None; set => ((ComboBox)owner).AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem {
        public string Caption { get => owner.Text; set => owner.Text = value; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemTrackBar : RepositoryItem {
        TrackBar Bar => (TrackBar)owner;
        public int Minimum { get => Bar.Minimum; set => Bar.Minimum = value; }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int SmallChange { get => Bar.SmallChange; set => Bar.SmallChange = value; }
        public int LargeChange { get => Bar.LargeChange; set => Bar.LargeChange = value; }
        public int TickFrequency { get => Bar.TickFrequency; set => Bar.TickFrequency = value; }
        public TickStyle TickStyle { get => Bar.TickStyle; set => Bar.TickStyle = value; }
        public Orientation Orientation { get => Bar.Orientation; set => Bar.Orientation = value; }
        public bool AutoSize { get => Bar.AutoSize; set => Bar.AutoSize = value; }
        public VertAlignment Alignment { get; set; }
        public bool HighlightSelectedRange { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit {
        DateTimePicker Picker => (DateTimePicker)owner;
        static DateTime Fit(DateTime d) => d < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : d > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : d;
        public DateTime MaxValue { get => Picker.MaxDate; set => Picker.MaxDate = Fit(value); }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    using DevExpress.XtraEditors.Repository;

    public class BaseEditViewInfo {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; PaintAppearance = item.Appearance; }
        public RepositoryItem Item { get; }
        public virtual AppearanceObject PaintAppearance { get; set; }
    }
    public class TextEditViewInfo : BaseEditViewInfo {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        protected virtual Color NullValuePromptForeColor => SystemColors.GrayText;
    }
}

namespace DevExpress.XtraEditors.Drawing {
    public class BaseEditPainter { }
    public class TextEditPainter : BaseEditPainter { }
}

namespace DevExpress.XtraEditors.Registrator {
    using DevExpress.XtraEditors.Drawing;

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute {
        public UserRepositoryItemAttribute(string registrationMethodName) { RegistrationMethodName = registrationMethodName; }
        public string RegistrationMethodName { get; }
    }
    public class EditorClassInfo {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image) {
            Name = name; EditorType = editorType; PropertiesType = propertiesType;
        }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
    }
    /// <summary>Records the custom editors that register themselves.</summary>
    public class EditorRegistrationInfo {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public System.Collections.Generic.List<EditorClassInfo> Editors { get; } = new System.Collections.Generic.List<EditorClassInfo>();
    }
}

namespace DevExpress.XtraEditors.Popup {
    public class DateEditCalendar : MonthCalendar {
        public DateEditCalendarViewType View { get; set; }
    }
    /// <summary>The drop-down of a date editor (the stand-in DateEdit uses the picker's own calendar instead).</summary>
    public class PopupDateEditForm : Form {
        public DateEditCalendar Calendar { get; } = new DateEditCalendar();
    }
}
