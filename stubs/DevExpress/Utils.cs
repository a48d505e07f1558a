// Stand-in for the DevExpress WinForms suite (DevExpress.Utils): appearance settings applied to plain Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum DefaultBoolean { True, False, Default }

    public class AppearanceOptions {
        internal Action changed;
        bool useBackColor, useForeColor, useFont, useImage, useBorderColor, useTextOptions;
        bool Set(ref bool f, bool v) { f = v; changed?.Invoke(); return v; }
        public bool UseBackColor { get => useBackColor; set => Set(ref useBackColor, value); }
        public bool UseForeColor { get => useForeColor; set => Set(ref useForeColor, value); }
        public bool UseFont { get => useFont; set => Set(ref useFont, value); }
        public bool UseImage { get => useImage; set => Set(ref useImage, value); }
        public bool UseBorderColor { get => useBorderColor; set => Set(ref useBorderColor, value); }
        public bool UseTextOptions { get => useTextOptions; set => Set(ref useTextOptions, value); }
    }

    public class TextOptions {
        internal Action changed;
        HorzAlignment h; VertAlignment v; WordWrap w; Trimming t;
        public HorzAlignment HAlignment { get => h; set { h = value; changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; changed?.Invoke(); } }
        public Trimming Trimming { get => t; set { t = value; changed?.Invoke(); } }

        public ContentAlignment ToContentAlignment(ContentAlignment def) {
            int col = h == HorzAlignment.Near ? 0 : h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : -1;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : -1;
            int d = (int)Math.Log((int)def, 2);
            if (col < 0) col = d % 4;
            if (row < 0) row = d / 4;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Colors, font, images and text layout of a control; the owner applies them when they change.</summary>
    public class AppearanceObject {
        public event EventHandler Changed;
        Color backColor, backColor2, foreColor, borderColor;
        Font font;
        Image image, hoverImage, pressedImage, disabledImage;
        ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        int imageIndex = -1;
        bool appliedBack, appliedFore, appliedFont;

        public AppearanceObject() {
            Options = new AppearanceOptions { changed = OnChanged };
            TextOptions = new TextOptions { changed = () => { Options.UseTextOptions = true; } };
        }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; } }
        public Image Image { get => image; set { image = value; Options.UseImage = true; } }
        public Image HoverImage { get => hoverImage; set { hoverImage = value; OnChanged(); } }
        public Image PressedImage { get => pressedImage; set { pressedImage = value; OnChanged(); } }
        public Image DisabledImage { get => disabledImage; set { disabledImage = value; OnChanged(); } }
        public ContentAlignment ImageAlign { get => imageAlign; set { imageAlign = value; OnChanged(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; OnChanged(); } }

        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Applies the colors and font in use to a control; one no longer in use goes back to the control's default.</summary>
        public void ApplyTo(Control c) {
            try { if (Options.UseBackColor) c.BackColor = backColor; else if (appliedBack) c.ResetBackColor(); }
            catch (ArgumentException) { c.BackColor = Color.FromArgb(255, backColor); }
            if (Options.UseForeColor) c.ForeColor = foreColor; else if (appliedFore) c.ResetForeColor();
            if (Options.UseFont && font != null) c.Font = font; else if (appliedFont) c.ResetFont();
            appliedBack = Options.UseBackColor; appliedFore = Options.UseForeColor; appliedFont = Options.UseFont && font != null;
        }
        /// <summary>Makes <paramref name="c"/> follow this appearance from now on.</summary>
        public void Bind(Control c, Action more = null) {
            Changed += (s, e) => { ApplyTo(c); more?.Invoke(); };
        }
    }

    public class ImageCollectionStreamer { }

    /// <summary>A list of images, like an ImageList that keeps full-size images.</summary>
    public class ImageCollection : Component, ISupportInitialize {
        /// <summary>The images, each with an optional key name.</summary>
        public class ImageList : System.Collections.Generic.List<Image> {
            readonly System.Collections.Generic.Dictionary<int, string> keys = new System.Collections.Generic.Dictionary<int, string>();
            public void SetKeyName(int index, string name) => keys[index] = name;
        }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList Images { get; } = new ImageList();
        public ImageCollectionStreamer ImageStream { get; set; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public void InsertImage(Image image, string name, Type resourceType, int index) => Images.Insert(Math.Min(index, Images.Count), image);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shows the tool tips of DevExpress-style controls.</summary>
    public class ToolTipController : Component {
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        readonly ToolTip tip = new ToolTip();
        public void SetToolTip(Control c, string text) => tip.SetToolTip(c, text);
    }
}

namespace DevExpress.Utils.Win {
    public interface IPopupControl {
        System.Windows.Forms.Form PopupWindow { get; }
    }
}
namespace DevExpress.Utils.Menu { internal class Namespace { } }
