/*
 * Appends text to a StringBuilder and returns the same builder, so calls can chain; Invoke and
 * Call behave the same.
 */
using System.Text;

namespace alleBex
{
    internal static class NovaSlot
    {
        internal static StringBuilder Invoke(StringBuilder builder, string text) => builder.Append(text);

        internal static StringBuilder Call(StringBuilder builder, string text) => builder.Append(text);
    }
}
