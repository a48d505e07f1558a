using System;
using System.Drawing;

namespace SyraTia.Controls
{
    /// <summary>
    /// The country picker (FormCountries) uses this row under the name UserControlCountry (global alias),
    /// with these accessors: country name, dial prefix, ISO code (the picker's "acronim") and flag.
    /// </summary>
    internal partial class CountryItemControl
    {
        /// <summary> the picker starts its hide timer when the mouse leaves a row </summary>
        public event EventHandler OnTimerStart
        {
            add { ItemMouseLeave += value; }
            remove { ItemMouseLeave -= value; }
        }

        /// <summary> and stops it while the mouse is over a row </summary>
        public event EventHandler OnTimerStop
        {
            add { ItemMouseEnter += value; }
            remove { ItemMouseEnter -= value; }
        }

        public void setFlagImage(Bitmap flag) { Flag = flag; }
        public Bitmap getFlagValue() { return Flag; }
        public void setCountry(string name) { CountryName = name; }
        /// <summary> the country name (FormCountries reads it under this name) </summary>
        public string getAcronim() { return CountryName; }
        public void setPrefix(string prefix) { Number = "+" + prefix; }
        /// <summary> the dial prefix without "+" </summary>
        public string getPrefix() { return Number.TrimStart('+'); }
        public void setAcronim(string iso) { Code = iso; }
        /// <summary> the ISO code (FormCountries reads it under this name) </summary>
        public string getPrefixValue() { return Code; }
        public void setNumberVisible(bool visible) { SetNumberVisible(visible); }
    }
}
