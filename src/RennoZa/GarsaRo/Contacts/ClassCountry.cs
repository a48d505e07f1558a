/*
 * Holds one country's name, Acronim and Number strings and an optional flag image, set through
 * public fields or constructors.
 */
using System.Drawing;
using RennoZa.LanmeniaII.Contacts;

namespace RennoZa.GarsaRo.Contacts
{
    public class ClassCountry
    {
        public string Name;
        public string Acronim;
        public string Number;
        public Bitmap Flag;
        public ClassCountry()
        {
        }
        public ClassCountry(string Name, string Acronim, string Number)
        {
            this.Name = Name;
            this.Acronim = Acronim;
            this.Number = Number;
        }
        /// <summary>
        /// This internal overload is the only constructor that sets Flag; the public ones leave it
        /// null until assigned.
        /// </summary>
        internal ClassCountry(string Name, string Acronim, string Number, Bitmap Flag)
        {
            this.Name = Name;
            this.Acronim = Acronim;
            this.Number = Number;
            this.Flag = Flag;
        }
    }
}
