using System.IO;

namespace alleBex
{
    /// <summary>
    /// Holds no stream: a button given it takes its command's own icon.
    /// </summary>
    internal static class StreamResources
    {
        internal static readonly Stream Stream;
    }
}
