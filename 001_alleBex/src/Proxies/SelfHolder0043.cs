/*
 * All three methods put the given text on the Windows clipboard, replacing its contents; SetText
 * throws on null or empty text.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder0043
    {
        internal static void Invoke(string text) => Clipboard.SetText(text);

        internal static void Call(string text) => Clipboard.SetText(text);

        internal static void Get(string text) => Clipboard.SetText(text);
    }
}
