using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.POP3.Downloader.Lib {
    /// <summary>
    /// Orders strings so that runs of digits compare by value: "file2" sorts before "file10", where
    /// plain string order would put "file10" first.
    /// </summary>
    public class AlphanumComparatorFast : IComparer<string> {
        public int Compare(string x, string y) {
            string s1 = x;
            // A null on either side compares equal to anything, including a non-null string.
            if (s1 == null) {
                return 0;
            }
            string s2 = y;
            if (s2 == null) {
                return 0;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;
            int marker1 = 0;
            int marker2 = 0;

            // Walk through two the strings with two markers.
            while (marker1 < len1 && marker2 < len2) {
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];

                // Some buffers we can build up characters in for each chunk.
                char[] space1 = new char[len1];
                int loc1 = 0;
                char[] space2 = new char[len2];
                int loc2 = 0;

                // Walk through all following characters that are digits or
                // characters in BOTH strings starting at the appropriate marker.
                // Collect char arrays.
                do {
                    space1[loc1++] = ch1;
                    marker1++;

                    if (marker1 < len1) {
                        ch1 = s1[marker1];
                    } else {
                        break;
                    }
                } while (char.IsDigit(ch1) == char.IsDigit(space1[0]));

                do {
                    space2[loc2++] = ch2;
                    marker2++;

                    if (marker2 < len2) {
                        ch2 = s2[marker2];
                    } else {
                        break;
                    }
                } while (char.IsDigit(ch2) == char.IsDigit(space2[0]));

                // If we have collected numbers, compare them numerically.
                // Otherwise, if we have strings, compare them alphabetically.
                string str1 = new string(space1);
                string str2 = new string(space2);

                int result;

                if (char.IsDigit(space1[0]) && char.IsDigit(space2[0])) {
                    // A digit run above ulong.MaxValue (20 digits) makes ulong.Parse throw
                    // OverflowException out of Compare.
                    ulong resultU = ulong.Parse(str1);
                    ulong resultV = ulong.Parse(str2);
                    result = resultU.CompareTo(resultV);
                } else {
                    // Non-digit chunks use string.CompareTo, which is culture-sensitive.
                    result = str1.CompareTo(str2);
                }

                if (result != 0) {
                    return result;
                }
            }
            // When every compared chunk matches, length decides: "a1" vs "a1b" gives 2 - 3 = -1,
            // and "a01" vs "a1" gives 3 - 2 = 1.
            return len1 - len2;
        }
    }
}
