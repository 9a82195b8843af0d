namespace alleBex
{
    /// <summary>
    /// Reads strings that the obfuscator hid in data of its own, under a second name beside
    /// <see cref="StringResource"/>. That data is not part of this build, so every string reads as
    /// empty.
    /// </summary>
    internal static class ResourceStrings
    {
        internal static string Get(int offset) => StringResource.ReadString(offset);

        internal static string GetString(int offset) => StringResource.ReadString(offset);

        internal static string GetLabelById(int offset) => StringResource.ReadString(offset);
    }
}
