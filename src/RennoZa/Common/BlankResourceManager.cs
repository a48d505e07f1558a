// Answers resource lookups in place of the art and .resx files that the first commit does not ship:
// images are blank (transparent) placeholder bitmaps, strings are the plain English text of their name.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RennoZa.Common
{
    internal class BlankResourceManager : ComponentResourceManager
    {
        public BlankResourceManager() { }
        public BlankResourceManager(Type t) : base(t) { }

        /// <summary>A new blank bitmap (callers may draw on or dispose it).</summary>
        internal static Bitmap Img(int width, int height) => new Bitmap(width, height);

        internal static Bitmap Img(int size = 32) => Img(size, size);

        internal static Icon Ico() => SystemIcons.Application;

        /// <summary>Blank image for a resource name; a size written in the name ("avatar_50x50") is kept.</summary>
        public override object GetObject(string name, CultureInfo culture)
        {
            if (name.EndsWith("Icon", StringComparison.OrdinalIgnoreCase)) return Ico();
            if (name.EndsWith("ImageStream")) return null;
            Match m = Regex.Match(name, @"(\d+)x(\d+)");
            return m.Success ? Img(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : Img();
        }

        public override object GetObject(string name) => GetObject(name, null);

        /// <summary>"CALL_CONFIRM_REMOVE" → "Call confirm remove".</summary>
        public override string GetString(string name, CultureInfo culture)
        {
            string s = name.Replace('_', ' ').Trim().ToLowerInvariant();
            return s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);
        }

        public override string GetString(string name) => GetString(name, null);

        public override void ApplyResources(object value, string objectName, CultureInfo culture) { }
    }
}
