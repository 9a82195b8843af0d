/*
 * Puts text on the Windows clipboard; the three methods are identical, and null or empty text
 * throws ArgumentNullException.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder862
    {
        internal static void Call(string text) => Clipboard.SetText(text);

        internal static void Invoke(string text) => Clipboard.SetText(text);

        internal static void SetText(string text) => Clipboard.SetText(text);
    }
}
