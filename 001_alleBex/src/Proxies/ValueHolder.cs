/*
 * Declares a static read-only PathFinder field with no initializer, so it reads as null.
 */
namespace alleBex
{
    internal static class ValueHolder
    {
        internal static readonly PathFinder Value;
    }
}
