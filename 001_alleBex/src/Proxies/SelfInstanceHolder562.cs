/*
 * Tells whether a file exists at the path, using Visual Basic's FileSystemProxy.
 */
using Microsoft.VisualBasic.MyServices;

namespace alleBex
{
    internal static class SelfInstanceHolder562
    {
        internal static bool Call(FileSystemProxy fileSystem, string path) => fileSystem.FileExists(path);
    }
}
