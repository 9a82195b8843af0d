/*
 * Loads an Image from a file path with Image.FromFile, which keeps the file locked until the image
 * is disposed and throws when the file is missing.
 */
using System.Drawing;

namespace alleBex
{
    internal static class HolderCZ
    {
        internal static Image Invoke(string path) => Image.FromFile(path);
    }
}
