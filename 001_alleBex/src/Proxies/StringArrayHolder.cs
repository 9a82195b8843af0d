namespace alleBex
{
    internal static class StringArrayHolder
    {
        // Passed where the code means no parts at all; it is never assigned.

        internal static readonly string[] Strings;
    }
}
