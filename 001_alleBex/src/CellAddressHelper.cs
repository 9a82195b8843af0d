/*
 * Converts between 1-based worksheet column numbers and letter names in both directions, counting
 * in base 26 where the letters A to Z stand for 1 to 26 and there is no zero digit.
 */
using System;

namespace alleBex
{
    /// <summary>
    /// Turns worksheet column numbers into column letters and back: 1 is A, 26 is Z, 27 is AA.
    /// </summary>
    internal static class CellAddressHelper
    {
        private const int LetterCount = 26;

        internal static string ColumnLetter(int column)
        {
            if (column < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(column));
            }
            string letters = "";
            while (column > 0)
            {
                // Subtracting 1 first lets Z fall out as remainder 25. For 28: 27 % 26 = 1 gives
                // 'B', then 27 / 26 = 1 gives 'A', so the result is "AB".
                int remainder = (column - 1) % LetterCount;
                letters = (char)('A' + remainder) + letters;
                column = (column - 1) / LetterCount;
            }
            return letters;
        }

        internal static int ColumnNumber(string letters)
        {
            if (string.IsNullOrWhiteSpace(letters))
            {
                throw new ArgumentException(nameof(letters));
            }
            int column = 0;
            // Surrounding spaces and lower case are accepted, so " ab " reads as 28.
            foreach (char letter in letters.Trim().ToUpperInvariant())
            {
                if (letter < 'A' || letter > 'Z')
                {
                    throw new ArgumentException(nameof(letters));
                }
                // A name too long for an int throws OverflowException instead of wrapping around.
                column = checked(column * LetterCount + (letter - 'A' + 1));
            }
            return column;
        }
    }
}
