/*
 * Invoke and Call each append one character and return the same StringBuilder, so calls can be
 * chained.
 */
using System.Text;

namespace alleBex
{
    internal static class SentinelHolder1232
    {
        internal static StringBuilder Invoke(StringBuilder builder, char character) => builder.Append(character);

        internal static StringBuilder Call(StringBuilder builder, char character) => builder.Append(character);
    }
}
