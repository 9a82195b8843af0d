/*
 * Invoke and Call both return a new, empty StringBuilder, so no two callers share one.
 */
using System.Text;

namespace alleBex
{
    internal static class StringBuilderFactory
    {
        internal static StringBuilder Invoke() => new StringBuilder();

        internal static StringBuilder Call() => new StringBuilder();
    }
}
