using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace alleBex
{
    /// <summary>
    /// The string helpers the add-in calls everywhere: null-safe tests, defaults for empty text,
    /// case-insensitive comparisons and a few small text transforms.
    /// </summary>
    internal static partial class StringExtensions
    {
        private static readonly Random random = new Random();

        private const string RandomCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// Returns the value, or defaultValue when the value is null or empty.
        /// </summary>
        public static string DefaultIfEmpty(this string value, string defaultValue) => string.IsNullOrEmpty(value) ? defaultValue : value;

        public static string IfEmpty(this string value, string defaultValue) => DefaultIfEmpty(value, defaultValue);

        /// <summary>
        /// The text when it has any, null when it is null or empty.
        /// </summary>
        public static string ValueExists(this string value) => string.IsNullOrEmpty(value) ? null : value;

        /// <summary>
        /// The text, or an empty string in place of null.
        /// </summary>
        public static string GetValueOrDefault(this string value) => value ?? string.Empty;

        /// <summary>
        /// Ordinal prefix test; a null value or prefix never matches.
        /// </summary>
        public static bool StartsWithOrdinal(this string value, string prefix) =>
            value != null && prefix != null && value.StartsWith(prefix, StringComparison.Ordinal);

        public static bool StartsWithIgnoreCase(this string value, string prefix) =>
            value != null && prefix != null && value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);

        public static bool EndsWithIgnoreCase(this string value, string suffix) =>
            value != null && suffix != null && value.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);

        public static bool EqualsIgnoreCase(this string value, string other) => string.Equals(value, other, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True when the value starts with any of the prefixes, ignoring case; empty prefixes are
        /// skipped so they do not match everything.
        /// </summary>
        public static bool StartsWithAny(this string value, IEnumerable<string> prefixes) =>
            value != null && prefixes != null && prefixes.Any(prefix => !string.IsNullOrEmpty(prefix) && value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The value without trailing white space; null stays null.
        /// </summary>
        public static string TrimEnd(this string value) => value?.TrimEnd();

        public static string ReplaceAll(this string value, string oldValue, string newValue) =>
            string.IsNullOrEmpty(value) || string.IsNullOrEmpty(oldValue) ? value : value.Replace(oldValue, newValue ?? string.Empty);

        /// <summary>
        /// The next name or number of a series: the trailing number counted up at the same width
        /// ("Spool 09" gives "Spool 10"), as the spool, renumber and view-name counters use it.
        /// </summary>
        public static string PadLeftWithSpaces(this string value) => PadLeftWithZeros(value, '0');

        /// <summary>
        /// The value followed by the separator, or the value alone when it is null or empty.
        /// </summary>
        public static string JoinNonEmpty(this string value, string separator) => string.IsNullOrEmpty(value) ? value : value + separator;

        /// <summary>
        /// Splits the text at any of the separator characters and joins the parts with the
        /// replacement.
        /// </summary>
        public static string SplitJoin(this string text, char[] separators, string replacement) =>
            text == null ? null : string.Join(replacement ?? string.Empty, text.Split(separators));

        public static string[] SplitByDelimiters(this string value, StringSplitOptions options) => StringExtensions2.SplitTokens(value ?? string.Empty, options);

        /// <summary>
        /// Line breaks become single spaces.
        /// </summary>
        public static string RemoveLineBreaks(this string value) =>
            value?.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');

        /// <summary>
        /// Breaks the text into lines of at most width characters, at spaces where it can.
        /// </summary>
        public static string AddLineBreaks(this string value, int width)
        {
            if (string.IsNullOrEmpty(value) || width <= 0)
            {
                return value;
            }
            StringBuilder result = new StringBuilder();
            int lineLength = 0;
            foreach (string word in value.Split(' '))
            {
                if (lineLength > 0 && lineLength + 1 + word.Length > width)
                {
                    result.AppendLine();
                    lineLength = 0;
                }
                else if (lineLength > 0)
                {
                    result.Append(' ');
                    lineLength++;
                }
                result.Append(word);
                lineLength += word.Length;
            }
            return result.ToString();
        }

        /// <summary>
        /// Letters and digits picked at random.
        /// </summary>
        public static string RandomString(int length)
        {
            StringBuilder result = new StringBuilder(Math.Max(0, length));
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    result.Append(RandomCharacters[random.Next(RandomCharacters.Length)]);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Whether the text is null or empty.
        /// </summary>
        public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// The text with its characters in reverse order; null stays null.
        /// </summary>
        public static string ReverseString(this string value)
        {
            if (value == null)
            {
                return null;
            }
            char[] characters = value.ToCharArray();
            Array.Reverse(characters);
            return new string(characters);
        }

        /// <summary>
        /// The XML with every namespace taken out: element and attribute names lose their
        /// namespace and the xmlns declarations are dropped, so a serializer of classes without
        /// namespaces can read it.
        /// </summary>
        public static string RemoveNamespaces(this string xml)
        {
            System.Xml.Linq.XDocument document = System.Xml.Linq.XDocument.Parse(xml);
            foreach (System.Xml.Linq.XElement element in document.Root.DescendantsAndSelf())
            {
                element.Name = element.Name.LocalName;
                List<System.Xml.Linq.XAttribute> attributes = element.Attributes()
                    .Where(attribute => !attribute.IsNamespaceDeclaration)
                    .Select(attribute => new System.Xml.Linq.XAttribute(attribute.Name.LocalName, attribute.Value))
                    .ToList();
                element.ReplaceAttributes(attributes);
            }
            return document.Declaration != null
                ? document.Declaration + Environment.NewLine + document.Root
                : document.Root.ToString();
        }

        /// <summary>
        /// The salted hash of the text (StringExtensions2.HashWithSalt), as Base64.
        /// </summary>
        public static string Transform(string value, string prefix, string suffix) => StringExtensions2.HashWithSalt(value, prefix, suffix);

        /// <summary>
        /// The encoded hash of the text (StringExtensions2.ToEncodedPath); empty for blank text.
        /// </summary>
        public static string ComputeHash(string value) => StringExtensions2.ToEncodedPath(value);

        /// <summary>
        /// The text encrypted with the key and vector (StringExtensions2.Encrypt).
        /// </summary>
        public static string EncryptAes(string value, string key, string vector) => StringExtensions2.Encrypt(value, key, vector);
    }
}
