/*
 * Small text helpers. None throws for a text shorter than asked, and GetBetween compares ordinally.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int n)
        {
            return text.Length <= n ? text : text.Substring(0, n);
        }

        public static string Right(string text, int n)
        {
            return text.Length <= n ? text : text.Substring(text.Length - n);
        }

        /// <summary>
        /// The text between the first start and the next end after it; "" where either is missing.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
