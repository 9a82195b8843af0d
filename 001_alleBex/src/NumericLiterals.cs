namespace alleBex
{
    /// <summary>
    /// The hidden numbers of the data profiles dialog, read under another name: each one is the
    /// number ResourceData holds at that offset (zero in this build, whose hidden data is not
    /// part of it).
    /// </summary>
    internal static class NumericLiterals
    {
        internal static int ReadInt32(int offset) => ResourceData.ReadInt32(offset);
    }
}
