namespace alleBex
{
    /// <summary>
    /// Holds no sheet wrapper: the lookups start from it before a sheet is found or added.
    /// </summary>
    internal static class ItemSourceHolder
    {
        internal static readonly LateBoundObject Source;
    }
}
