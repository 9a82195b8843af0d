/*
 * Sets the dialog's Filter; a malformed filter string makes FileDialog throw an ArgumentException.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class SentinelHolder061
    {
        internal static void Call(FileDialog dialog, string filter) => dialog.Filter = filter;
    }
}
