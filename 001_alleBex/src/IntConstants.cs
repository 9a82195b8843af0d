namespace alleBex
{
    /// <summary>
    /// Reads numbers that the obfuscator hid in data of its own, under a second name beside
    /// <see cref="ResourceData"/>. That data is not part of this build, so every number reads as zero.
    /// </summary>
    internal static class IntConstants
    {
        internal static int ReadInt32(int offset) => ResourceData.ReadInt32(offset);
    }
}
