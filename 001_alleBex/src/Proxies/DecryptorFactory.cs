/*
 * Creates a decryptor from the algorithm with the given key and initialization vector; sizes that
 * do not fit the algorithm make the call throw.
 */
using System.Security.Cryptography;

namespace alleBex
{
    internal static class DecryptorFactory
    {
        internal static ICryptoTransform Call(SymmetricAlgorithm algorithm, byte[] key, byte[] vector) => algorithm.CreateDecryptor(key, vector);
    }
}
