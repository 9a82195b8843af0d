/*
 * Creates a new SHA256 hash object, which the caller owns and should dispose.
 */
using System.Security.Cryptography;

namespace alleBex
{
    internal static class SingletonHolder432
    {
        internal static HashAlgorithm Invoke() => SHA256.Create();
    }
}
