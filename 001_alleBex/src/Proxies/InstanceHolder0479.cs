using System.Security.Cryptography;

namespace alleBex
{
    internal static class InstanceHolder0479
    {
        /// <summary>
        /// The key and vector lengths must be valid for the algorithm, or CryptographicException is
        /// thrown.
        /// </summary>
        internal static ICryptoTransform Call(SymmetricAlgorithm algorithm, byte[] key, byte[] vector) => algorithm.CreateEncryptor(key, vector);
    }
}
