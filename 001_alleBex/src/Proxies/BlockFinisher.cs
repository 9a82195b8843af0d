/*
 * Pads and writes the last block of a CryptoStream so that its output is complete.
 */
using System.Security.Cryptography;

namespace alleBex
{
    internal static class BlockFinisher
    {
        internal static void Call(CryptoStream stream) => stream.FlushFinalBlock();
    }
}
