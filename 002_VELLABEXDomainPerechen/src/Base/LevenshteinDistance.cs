/*
 * Computes the edit distance with two rolling rows of the usual table instead of the whole table,
 * so memory grows only with the target's length.
 */
using System;

namespace VELLABEX.Domain.Base
{
    public static class LevenshteinDistance
    {
        /// <summary>
        /// The least number of single-character insertions, deletions and substitutions that turn
        /// one string into the other.
        /// </summary>
        public static int Calculate(string source, string target)
        {
            // Null counts as empty, so Calculate(null, "ab") is 2.
            source = source ?? String.Empty;
            target = target ?? String.Empty;
            var previous = new int[target.Length + 1];
            var current = new int[target.Length + 1];
            for (int j = 0; j <= target.Length; j++) previous[j] = j;
            for (int i = 1; i <= source.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= target.Length; j++)
                {
                    int cost = source[i - 1] == target[j - 1] ? 0 : 1;
                    // Insertion, deletion, then substitution or match; "cat" to "cut" gives 1.
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                // After the swap the finished row is in previous, which is why the result is read
                // from there; an empty source skips the loop and returns the target's length.
                var swap = previous; previous = current; current = swap;
            }
            return previous[target.Length];
        }
    }
}
