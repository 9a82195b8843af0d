/*
 * Loads a GDI+ bitmap from a file path; the caller owns the returned bitmap and disposes it.
 */
using System.Drawing;

namespace alleBex
{
    internal static class BitmapLoader
    {
        internal static Bitmap Invoke(string path) => new Bitmap(path);
    }
}
