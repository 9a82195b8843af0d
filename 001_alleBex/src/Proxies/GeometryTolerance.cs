namespace alleBex
{
    internal static class GeometryTolerance
    {
        // Holds no tolerance: comparisons then use their own default.
        internal static readonly double? Value;
    }
}
