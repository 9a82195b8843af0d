/*
 * Hashes a whole byte buffer with the given algorithm and returns the resulting digest bytes.
 */
using System.Security.Cryptography;

namespace alleBex
{
    internal static class SlotHolder0772
    {
        internal static byte[] Invoke(HashAlgorithm algorithm, byte[] buffer) => algorithm.ComputeHash(buffer);
    }
}
