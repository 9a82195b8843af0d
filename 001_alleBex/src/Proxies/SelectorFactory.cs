/*
 * Creates a new, separate AttributeSelectors instance on each call.
 */
namespace alleBex
{
    internal static class SelectorFactory
    {
        internal static AssemblyMetadata.AttributeSelectors Invoke() => new AssemblyMetadata.AttributeSelectors();
    }
}
