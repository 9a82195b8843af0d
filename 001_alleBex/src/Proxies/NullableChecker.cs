namespace alleBex
{
    internal static class NullableChecker
    {
        internal static bool Get(ref double? value) => value.HasValue;
    }
}
