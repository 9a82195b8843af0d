using System.Security.Cryptography;
using System.Text;

namespace alleBex
{
    /// <summary>
    /// Hashes text into a fixed-length hexadecimal string (SHA-256 of its UTF-8 bytes).
    /// </summary>
    internal static class Hashing
    {
        internal static string ComputeHash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder builder = new StringBuilder(hash.Length * 2);
                foreach (byte value in hash)
                {
                    builder.Append(value.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
