/*
 * Wraps a stream in a CryptoStream that passes data through the transform, reading or writing
 * according to the mode.
 */
using System.IO;
using System.Security.Cryptography;

namespace alleBex
{
    internal static class BitmapCache
    {
        internal static CryptoStream Invoke(Stream stream, ICryptoTransform transform, CryptoStreamMode mode) => new CryptoStream(stream, transform, mode);
    }
}
