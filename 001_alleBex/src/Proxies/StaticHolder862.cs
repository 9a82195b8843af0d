using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder862
    {
        internal static void Call(string text) => Clipboard.SetText(text);

        internal static void Invoke(string text) => Clipboard.SetText(text);

        internal static void eca1be15dda8420c2373091f2099d2567d0(string text) => Clipboard.SetText(text);
    }
}
