/*
 * Returns the Text held by the given StringExtensions2.AesCipher, read on each call.
 */
namespace alleBex
{
    internal static class UploadQueue
    {
        internal static string Invoke(StringExtensions2.AesCipher cipher) => cipher.Text;
    }
}
