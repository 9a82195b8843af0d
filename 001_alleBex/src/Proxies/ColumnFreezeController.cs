/*
 * Creates a new AES instance typed as the general SymmetricAlgorithm; the caller owns it, and it
 * is disposable.
 */
using System.Security.Cryptography;

namespace alleBex
{
    internal static class ColumnFreezeController
    {
        internal static SymmetricAlgorithm Invoke() => Aes.Create();
    }
}
