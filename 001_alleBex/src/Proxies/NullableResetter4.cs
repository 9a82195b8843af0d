namespace alleBex
{
    internal static class NullableResetter4
    {
        internal static void Reset(ref ItemComparerType? value) => value = null;
    }
}
