/*
 * Returns the FileSystem helper exposed by a Visual Basic Computer object.
 */
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.MyServices;

namespace alleBex
{
    internal static class SingletonHolder1344
    {
        internal static FileSystemProxy Call(Computer computer) => computer.FileSystem;
    }
}
