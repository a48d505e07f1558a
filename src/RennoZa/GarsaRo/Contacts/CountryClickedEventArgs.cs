/*
 * Event data carrying a country's image, name, number and acronym to handlers; each value is set
 * once by the constructor and exposed only through read-only properties.
 */
using System;
using System.Drawing;

namespace RennoZa.GarsaRo.Contacts
{
   public class CountryClickedEventArgs : EventArgs
   {
      Bitmap m_Image;
      string m_Name;
      string m_Number;
      string m_Acronym;

      /// <summary>
      /// Arguments are stored as given without checks, so any property may return null.
      /// </summary>
      public CountryClickedEventArgs(Bitmap image, string name, string number, string acronym)
      {
         m_Image = image;
         m_Name = name;
         m_Number = number;
         m_Acronym = acronym;
      }

      public Bitmap Image
      {
         get { return m_Image; }
      }

      public string Name
      {
         get { return m_Name; }
      }

      public string Number
      {
         get { return m_Number; }
      }

      public string Acronym
      {
         get { return m_Acronym; }
      }
   }
}
