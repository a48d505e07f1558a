/*
 * Keeps an ordered list of seven one-character separator strings, filled once by the constructor,
 * and gives callers its count and indexed access so they can loop over the separators in insertion
 * order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PhoneClient.Contacts
{
    internal class SidebarContactSortManager
    {
        public List<string> Separators;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SidebarContactSortManager()
        {
            Separators = new List<string>();
            // FillSeparators is public and only appends, so calling it again doubles the list
            // (GetSeparatorCount then returns 14) with duplicate entries.
            FillSeparators();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillSeparators()
        {
            Separators.Add(" ");
            Separators.Add(".");
            Separators.Add(",");
            Separators.Add(":");
            Separators.Add(";");
            Separators.Add("/");
            Separators.Add("\\");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSeparatorCount()
        {
            return Separators.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSeparator(int index)
        {
            // The index must be from 0 to GetSeparatorCount() - 1, otherwise List throws
            // ArgumentOutOfRangeException.
            return Separators[index];
        }
    }
}
