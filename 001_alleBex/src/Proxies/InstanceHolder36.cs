/*
 * Replaces every occurrence of one substring in a string builder, changing the builder in place
 * and returning it.
 */
using System.Text;

namespace alleBex
{
    internal static class InstanceHolder36
    {
        internal static StringBuilder Invoke(StringBuilder builder, string oldValue, string newValue) => builder.Replace(oldValue, newValue);
    }
}
