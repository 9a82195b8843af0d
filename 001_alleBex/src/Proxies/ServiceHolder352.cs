/*
 * Returns the Key string held by the given StringExtensions2.AesCipher.
 */
namespace alleBex
{
    internal static class ServiceHolder352
    {
        internal static string Invoke(StringExtensions2.AesCipher cipher) => cipher.Key;
    }
}
