namespace alleBex
{
    /// <summary>
    /// Where a routing placement is anchored. The values come from the hidden data and no member
    /// is named in this build.
    /// </summary>
    internal enum AnchorMode
    {
    }
}
