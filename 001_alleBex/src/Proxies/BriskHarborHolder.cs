/*
 * Encodes bytes as Base64 text, where each group of 3 bytes becomes 4 characters.
 */
using System;

namespace alleBex
{
    internal static class BriskHarborHolder
    {
        internal static string Invoke(byte[] bytes) => Convert.ToBase64String(bytes);
    }
}
