/*
 * Appends an object's string form to a builder and returns the same builder for chaining.
 */
using System.Text;

namespace alleBex
{
    internal static class Basin
    {
        internal static StringBuilder Invoke(StringBuilder builder, object value) => builder.Append(value);
    }
}
