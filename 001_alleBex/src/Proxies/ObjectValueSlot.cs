namespace alleBex
{
    /// <summary>
    /// Holds no object: its readers use it as the "none" value (a fallback or a null check).
    /// </summary>
    internal static class ObjectValueSlot
    {
        internal static readonly object CachedObjectValue;
    }
}
