using System.Diagnostics;

namespace alleBex
{
    internal static class Cinder3
    {
        internal static Process Invoke(string fileName) => Process.Start(fileName);

        internal static Process Call(string fileName) => Process.Start(fileName);

        internal static Process eca1be15dda8420c2373091f2099d2567d0(string fileName) => Process.Start(fileName);
    }
}
