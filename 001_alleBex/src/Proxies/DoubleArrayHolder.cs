namespace alleBex
{
    internal static class DoubleArrayHolder
    {
        // Stands where the code means no size list; it is never assigned.
        internal static readonly double[] Values;
    }
}
