namespace alleBex
{
    /// <summary>
    /// Reads numbers that the obfuscator hid in data of its own, under another name beside
    /// <see cref="ResourceData"/>. That data is not part of this build, so every number reads as
    /// zero.
    /// </summary>
    internal static class DimensionTable
    {
        internal static int Get(int offset) => ResourceData.ReadInt32(offset);

        internal static int GetInt32(int offset) => ResourceData.ReadInt32(offset);

        internal static int GetInteger(int offset) => ResourceData.ReadInt32(offset);

        internal static int GetValue(int offset) => ResourceData.ReadInt32(offset);

        internal static double GetDouble(int offset) => ResourceData.ReadDouble(offset);
    }
}
