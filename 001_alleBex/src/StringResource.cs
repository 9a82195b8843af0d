namespace alleBex
{
    /// <summary>
    /// Reads the strings that the obfuscator hid in data of its own. That data is not part of this
    /// build, so every string reads as empty.
    /// </summary>
    internal static class StringResource
    {
        internal static string ReadString(int offset) => string.Empty;
    }
}
