/*
 * Parses and copies lists of integer-and-name pairs written as "id:name" entries separated by
 * semicolons. Decode splits the text into entries and hands each one to DecodeOne, CopyList clones
 * each element, and ComparatorMethod orders elements by ID and then by name. IntStrData equality
 * and hashing go by ID, with an empty name on either side matching any name.
 */
using System;
using System.Collections.Generic;

namespace RennoZa.App
{
    public class IntStrData
    {
        public string Name;
        public int ID;

        public IntStrData() { }

        public IntStrData(string newName, int newID)
        {
            Name = newName;
            ID = newID;
        }

        public IntStrData(IntStrData source)
        {
            Name = source.Name;
            ID = source.ID;
        }

        /// <summary>
        /// Returns Name, which is null for entries decoded without a colon.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// IDs must match; names must match too unless either is null or empty, so (5,"a") equals
        /// (5,"") but not (5,"b").
        /// </summary>
        public override bool Equals(object obj)
        {
            IntStrData iName;
            if ((iName = obj as IntStrData) == null)
                return false;
            
            return ID == iName.ID && 
                (Name == iName.Name
                || String.IsNullOrEmpty(Name) || String.IsNullOrEmpty(iName.Name));
        }

        public override int GetHashCode()
        {
            // Hashes on ID alone, so objects that Equals treats as equal, whatever their names,
            // get the same hash.
            return ID.GetHashCode();
        }
    }

    public static class IntStrProcessor 
    {
        /// <summary>
        /// Splits at the first colon only: "12:a:b" gives ID 12 and Name "a:b". Text without a
        /// colon yields ID 0 and a null Name; an empty or non-numeric part before the colon makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public static IntStrData DecodeOne(string s)
        {
            int i = s.IndexOf(":");
            IntStrData m = new IntStrData();
            if (i >= 0)
            {
                m.ID = Convert.ToInt32(s.Substring(0, i));
                m.Name = s.Substring(i + 1);
            }
            
            return m;
        }

        /// <summary>
        /// Each pass strips semicolons from both ends and then cuts at the next one, so "1:a;;2:b;"
        /// gives "1:a" and leaves ";2:b", whose leading semicolon the next pass removes. Input of
        /// only semicolons still adds one default IntStrData with ID 0.
        /// </summary>
        public static List<IntStrData> Decode(string s)
        {
            List<IntStrData> mList = new List<IntStrData>();
            while (s.Length > 0)          
            {
                while (s.Length > 0 && s[s.Length - 1] == ';')                
                    s = s.Substring(0, s.Length - 1);
                s = s.TrimStart(';');
                    
                int i = s.IndexOf(";");
                string res;
                // After TrimStart the index cannot be 0, so the else branch covers the final entry
                // that has no semicolon left.
                if (i > 0)
                {
                    res = s.Substring(0, i);
                    s = s.Substring(i + 1);
                }
                else
                {
                    res = s.Substring(0);
                    s = "";
                }

                mList.Add(DecodeOne(res));
            }

            return mList;
        }

        /// <summary>
        /// A null source gives an empty list rather than null, and each element is copied, so
        /// editing a copy leaves the source untouched.
        /// </summary>
        public static List<IntStrData> CopyList(List<IntStrData> source)
        {
            List<IntStrData> outMlist = new List<IntStrData>();
            if (source == null)
                return outMlist;

            foreach (IntStrData i in source)
            {
                outMlist.Add(new IntStrData(i));
            }
            return outMlist;
        }

        /// <summary>
        /// Matches Comparison&lt;IntStrData&gt;. Nulls sort first and two nulls are equal;
        /// otherwise ID decides and ties fall to culture-sensitive String.Compare on Name, so
        /// (2,"b") precedes (3,"a") and (3,"a") precedes (3,"b").
        /// </summary>
        public static int ComparatorMethod(IntStrData x, IntStrData y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                else
                    return -1;
            }
            else
            {
                if (y == null)
                    return 1;
            }

            int diff = x.ID.CompareTo(y.ID);
            if (diff != 0)
                return diff;
            else
                return String.Compare(x.Name, y.Name);
        }

    }

}
