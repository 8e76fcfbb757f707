/*
 * Static text helpers used by the object parsers: keyword lookup, fixed-length left and right
 * slices, splitting on blanks or line breaks, splitting that keeps quoted text together, and
 * grouping a block of lines by their first token. Also has a MessageBox wrapper from Windows
 * Forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Func
    {

        /// <summary>
        /// Upper-cases only Word, so a keyword stored in lower or mixed case can never match. It
        /// returns the index of the first match, or -1.
        /// </summary>
        public static int FindMatch(string Word, string[] Keywords)
        {
            if (Keywords.Length == 0)
                return -1;

            for (int i = 0; i < Keywords.Length; i++)
            {
                if (Word.ToUpper() == Keywords[i])
                    return i;
            }

            return -1;
        }

        public static void MsgBox(object Message)
        {
            MessageBox.Show(Message.ToString());
        }

        /// <summary>
        /// Case-sensitive exact comparison. It returns the first matching index, or -1 when nothing
        /// matches or the array is empty.
        /// </summary>
        public static int FindMatch(string[] Keyword, string str)
        {
            for (int i = 0; i < Keyword.Length; i++)
            {
                if (Keyword[i] == str)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// When the string is shorter than Length, the whole string comes back instead of throwing.
        /// Left("ab", 5) gives "ab".
        /// </summary>
        public static string Left(string str, int Length)
        {
            if (str.Length < Length)
                return str;
            return str.Substring(0, Length);
        }
        public static string Right(string str, int Length)
        {
            if (str.Length < Length)
                return str;
            return str.Substring(str.Length - Length, Length);
        }

        /// <summary>
        /// Runs of spaces and tabs count as one separator, and leading blanks produce no empty
        /// first entry. "  A \t B" gives ["A", "B"].
        /// </summary>
        public static string[] SplitLine(string Line)
        {
            return Line.Split(new char[] { ' ', '\t' },
                StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits on CR and LF separately and drops empty pieces. "a\r\n\r\nb" gives ["a", "b"].
        /// </summary>
        public static string[] SplitLines(string Lines)
        {
            return Lines.Split(new char[] { '\r', '\n' },
                StringSplitOptions.RemoveEmptyEntries);
        }
        /// <summary>
        /// Each double quote toggles quoted mode and becomes a separator, and a space becomes a
        /// separator only outside quotes. The result is then split on tabs. `A "B C" D` becomes
        /// "A\t\tB C\t\tD", which gives ["A", "B C", "D"]. A tab inside quotes still splits, and ""
        /// adds no entry.
        /// </summary>
        public static string[] SplitLineWithIgnoringQuota(string Line)
        {
            bool isInQuota = false;
            string output = "";

            for (int i = 0; i < Line.Length; i++)
            {
                char current = Line[i];
                if (current == '\"')
                {
                    if (isInQuota)
                        isInQuota = false;
                    else
                        isInQuota = true;
                    output += "\t";
                }
                else if (isInQuota)
                    output += current.ToString();
                else if (current == ' ')
                    output += "\t";
                else
                    output += current.ToString();
            }
            return output.Split(new char[] { '\t' },
                StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Groups lines by their first token in two passes. The first pass collects the distinct
        /// tokens in order of first appearance, and the second appends each line plus "\r\n" to its
        /// token's slot. "A 1\r\nB 2\r\nA 3" gives ["A 1\r\nA 3\r\n", "B 2\r\n"]. Blank-only lines
        /// are skipped, and so are lines whose very first character is ";". Empty input gives an
        /// empty list.
        /// </summary>
        internal static List<string> SepLineListFromLists(string lines)
        {
            List<string> output = new List<string>();
            List<string> lables = new List<string>();

            if (lines != string.Empty)
            {
                int i = 0;
                string[] strlines = SplitLines(lines);
                while (i < strlines.Length)
                {
                    if (strlines[i].Trim() == string.Empty)
                    {
                        i++; continue;
                    }
                    else if (Left(strlines[i], 1) == ";")
                    {
                        i++; continue;
                    }
                    // Token comparison is case-sensitive, so "a" and "A" form separate groups.
                    if (!lables.Contains(SplitLine(strlines[i])[0]))
                        lables.Add(SplitLine(strlines[i])[0]);

                    i++;
                }
            }

            foreach (string label in lables)
            {
                output.Add(string.Empty);
            }

            if (lines != string.Empty)
            {
                int i = 0;
                string[] strlines = SplitLines(lines);
                while (i < strlines.Length)
                {
                    if (strlines[i].Trim() == string.Empty)
                    {
                        i++; continue;
                    }
                    else if (Left(strlines[i], 1) == ";")
                    {
                        i++; continue;
                    }
                    for (int j = 0; j < lables.Count; j++)
                    {
                        if (SplitLine(strlines[i])[0] == lables[j])
                        {
                            output[j] += strlines[i] + "\r\n";
                        }

                    }
                    i++;
                }
            }

            return output;
        }
    }
}
