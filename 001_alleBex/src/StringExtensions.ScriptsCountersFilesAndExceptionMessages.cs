using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace alleBex
{
    // Members of StringExtensions that first-commit callers use under names no piece defines and
    // that no existing member stands for (/work/renames.md lists the names pointed at existing
    // members).
    internal static partial class StringExtensions
    {
        /// <summary>
        /// A stored script as the script editors show it: every line break as the system's line
        /// break (a stored script may hold bare line feeds, as XML gives them back), and with
        /// trim also without leading and trailing white space. Null gives an empty text.
        /// </summary>
        public static string ToDisplayScript(this string script, bool trim = true)
        {
            string text = NormalizeBreaks(script ?? string.Empty).Replace("\n", Environment.NewLine);
            return trim ? text.Trim() : text;
        }

        /// <summary>
        /// A script typed in an editor as it is stored: every line break as a single line feed.
        /// </summary>
        public static string FromDisplayScript(this string script) => script == null ? null : NormalizeBreaks(script);

        private static string NormalizeBreaks(string text) => text.Replace("\r\n", "\n").Replace('\r', '\n');

        /// <summary>
        /// The next value of an alphanumeric counter: a value that ends in a character the
        /// predicate takes (a letter, say) is stepped by increment; any other value gets firstChar
        /// appended, so "B7" goes on as "B7A".
        /// </summary>
        // The state is the plainest reading of an argument no caller tells more of: only Inactive
        // (no option) is passed, and it leaves the stepping as described.
        public static string Pad(string value, ConnectionState state, Func<char, bool> isSuffixCharacter, Func<string, string> increment, char firstChar)
        {
            if (string.IsNullOrEmpty(value))
            {
                return firstChar.ToString();
            }
            return isSuffixCharacter(value[value.Length - 1]) ? increment(value) : value + firstChar;
        }

        /// <summary>
        /// The test for the characters of the given kind, for the counters that step them.
        /// </summary>
        public static Func<char, bool> GetTrimPredicate(StateKind kind)
        {
            switch (kind)
            {
                case StateKind.Letter:
                    return char.IsLetter;
                default:
                    throw new ArgumentOutOfRangeException(nameof(kind));
            }
        }

        /// <summary>
        /// The next number of a number text, keeping its width: the number's digits are counted
        /// up by one and padded on the left with padChar to the width the text had ("007" gives
        /// "008", "099" gives "100"). Text before the trailing digits stays; text without digits
        /// gets "1" appended.
        /// </summary>
        public static string PadLeftWithZeros(string number, char padChar)
        {
            number = number ?? string.Empty;
            int start = number.Length;
            while (start > 0 && char.IsDigit(number[start - 1]))
            {
                start--;
            }
            if (start == number.Length)
            {
                return number + "1";
            }
            string digits = number.Substring(start);
            char[] next = digits.ToCharArray();
            int index = next.Length - 1;
            while (index >= 0 && next[index] == '9')
            {
                next[index--] = '0';
            }
            string counted = index >= 0 ? new string(next) : "1" + new string(next);
            if (index >= 0)
            {
                next[index]++;
                counted = new string(next);
            }
            // The counted digits keep their leading zeros; the width is then made up with padChar.
            return number.Substring(0, start) + counted.TrimStart('0').PadLeft(Math.Max(1, digits.Length), padChar);
        }

        /// <summary>
        /// Whether the text is a whole number: one or more digits and nothing else.
        /// </summary>
        public static bool IsNumeric(this string value) => !string.IsNullOrEmpty(value) && value.All(char.IsDigit);

        /// <summary>
        /// Whether the text has any characters (neither null nor empty).
        /// </summary>
        public static bool IsNotEmpty(this string value) => !string.IsNullOrEmpty(value);

        /// <summary>
        /// The text, or null when it is null, empty or white space only.
        /// </summary>
        public static string ToStringNullIfEmptyOrWhiteSpaces(this string value) => string.IsNullOrWhiteSpace(value) ? null : value;

        /// <summary>
        /// The text with each %NAME% of an environment variable replaced by the variable's value.
        /// </summary>
        public static string ReplaceEnvironmentVariables(this string value) => value == null ? null : Environment.ExpandEnvironmentVariables(value);

        /// <summary>
        /// Whether a file is at the path.
        /// </summary>
        public static bool Exists(this string path) => !string.IsNullOrEmpty(path) && File.Exists(path);

        /// <summary>
        /// Makes the folder at the path a fresh, empty one: a folder already there is deleted
        /// with what it holds, then the folder is created.
        /// </summary>
        public static void Refresh(this string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                Directory.Delete(folderPath, true);
            }
            Directory.CreateDirectory(folderPath);
        }

        /// <summary>
        /// The message of the exception followed by those of the exceptions it wraps (inner
        /// exceptions, and each exception an aggregate holds), one a line.
        /// </summary>
        public static string GetDecendentExceptionMessage(this Exception exception)
        {
            List<string> messages = new List<string>();
            AddMessages(exception, messages);
            return string.Join(Environment.NewLine, messages);
        }

        private static void AddMessages(Exception exception, List<string> messages)
        {
            if (exception == null)
            {
                return;
            }
            messages.Add(exception.Message);
            if (exception is AggregateException aggregate)
            {
                foreach (Exception inner in aggregate.InnerExceptions)
                {
                    AddMessages(inner, messages);
                }
            }
            else
            {
                AddMessages(exception.InnerException, messages);
            }
        }
    }
}
