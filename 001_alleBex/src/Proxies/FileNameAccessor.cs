/*
 * Returns the file name chosen in a file dialog.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class FileNameAccessor
    {
        internal static string Call(FileDialog dialog) => dialog.FileName;
    }
}
