namespace alleBex
{
    internal static class KestrelDelta
    {
        internal static ItemComparerType Call(ref ItemComparerType? value) => value.Value;
    }
}
