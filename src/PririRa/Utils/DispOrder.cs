using System.Collections.Generic;
using System.Text;

namespace PririRa.Utils
{
    /// <summary>
    /// Short forms of dispensation orders: a group in parentheses followed by a number is repeated
    /// that many times, e.g. "TG(CA)3" is "TGCACACA". Groups may hold groups.
    /// </summary>
    public static class DispOrder
    {
        public static string ConvertDispOrder(string shortDispOrder)
        {
            int fullLength;
            return ConvertDispOrder(shortDispOrder, out fullLength);
        }

        /// <summary>
        /// The full order of a short one; an unmatched parenthesis is left out.
        /// </summary>
        public static string ConvertDispOrder(string shortDispOrder, out int fullLength)
        {
            StringBuilder full = new StringBuilder();
            int i = 0;
            while (i < shortDispOrder.Length)
            {
                full.Append(Expand(shortDispOrder, ref i));
                if (i < shortDispOrder.Length)
                {
                    i++; // a ')' without its '('
                }
            }
            fullLength = full.Length;
            return full.ToString();
        }

        /// <summary>The index of the first parenthesis without its partner, -1 when all match.</summary>
        public static int GetNoMatchingParanthesisIndex(string rawDispOrder)
        {
            Stack<int> open = new Stack<int>();
            for (int i = 0; i < rawDispOrder.Length; i++)
            {
                if (rawDispOrder[i] == '(')
                {
                    open.Push(i);
                }
                else if (rawDispOrder[i] == ')')
                {
                    if (open.Count == 0)
                    {
                        return i;
                    }
                    open.Pop();
                }
            }
            int first = -1;
            foreach (int index in open)
            {
                first = index;
            }
            return first;
        }

        /// <summary>Expands from i up to a ')' of an outer group or the end.</summary>
        private static string Expand(string s, ref int i)
        {
            StringBuilder sb = new StringBuilder();
            while (i < s.Length && s[i] != ')')
            {
                if (s[i] != '(')
                {
                    sb.Append(s[i++]);
                    continue;
                }
                i++;
                string group = Expand(s, ref i);
                if (i < s.Length)
                {
                    i++; // the group's ')'
                }
                int start = i;
                while (i < s.Length && char.IsDigit(s[i]))
                {
                    i++;
                }
                int count = i > start ? int.Parse(s.Substring(start, i - start)) : 1;
                for (int k = 0; k < count; k++)
                {
                    sb.Append(group);
                }
            }
            return sb.ToString();
        }
    }
}
