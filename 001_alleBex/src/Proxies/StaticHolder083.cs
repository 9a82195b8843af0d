/*
 * Returns the Vector string of a StringExtensions2.AesCipher instance.
 */
namespace alleBex
{
    internal static class StaticHolder083
    {
        internal static string Invoke(StringExtensions2.AesCipher cipher) => cipher.Vector;
    }
}
