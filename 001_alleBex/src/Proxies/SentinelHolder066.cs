/*
 * Sets the title text shown on the given file dialog window.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SentinelHolder066
    {
        internal static void Call(FileDialog dialog, string title) => dialog.Title = title;
    }
}
