/*
 * Sort returns a sorted copy and leaves the input array unchanged. Compare walks both strings side
 * by side: digit runs that line up are compared by numeric value, and other characters are
 * compared one at a time by char code.
 */
using System;
using System.Collections.Generic;

namespace Nova.Database
{
    /// <summary>
    /// Orders cabinet names as people read them: runs of digits by their value, so "2" comes
    /// before "10", the rest by text.
    /// </summary>
    public class CabinetNameSort : IComparer<string>
    {
        public string[] Sort(string[] names)
        {
            string[] sorted = (string[])names.Clone();
            Array.Sort(sorted, this);
            return sorted;
        }

        public int Compare(string x, string y)
        {
            // A null operand goes to CompareOrdinal, which puts null before any string.
            if (x == null || y == null)
            {
                return string.CompareOrdinal(x, y);
            }
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string a = x.Substring(si, i - si).TrimStart('0');
                    string b = y.Substring(sj, j - sj).TrimStart('0');
                    // Leading zeros are trimmed first, so a longer run is the larger number. For
                    // "007" against "10", "7" is shorter than "10", so 7 sorts first. Runs of
                    // equal length compare as text, so no integer parse can overflow.
                    int c = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                    if (c != 0) return c;
                }
                else
                {
                    int c = x[i].CompareTo(y[j]);
                    if (c != 0) return c;
                    i++;
                    j++;
                }
            }
            // When every part so far ties, the name with characters left sorts later, so "A1"
            // precedes "A1b".
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
