namespace alleBex
{
    /// <summary>
    /// Holds no copy-back flags: the late-bound calls that pass no local by reference hand this
    /// over, so nothing is copied back.
    /// </summary>
    internal static class BoolArrayHolder
    {
        internal static readonly bool[] Flags;
    }
}
