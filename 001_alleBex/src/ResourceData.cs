namespace alleBex
{
    /// <summary>
    /// Reads the numbers that the obfuscator hid in data of its own. That data is not part of this
    /// build, so every number reads as zero.
    /// </summary>
    internal static class ResourceData
    {
        internal static int ReadInt32(int offset) => 0;

        internal static int GetInt(int offset) => 0;

        internal static double ReadDouble(int offset) => 0.0;

        internal static float ReadSingle(int offset) => 0f;
    }
}
