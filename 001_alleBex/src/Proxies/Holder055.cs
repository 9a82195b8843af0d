using System.Threading;

namespace alleBex
{
    internal static class Holder055
    {
        internal static void Invoke(int millisecondsTimeout) => Thread.Sleep(millisecondsTimeout);

        internal static void eca1be15dda8420c2373091f2099d2567d0(int millisecondsTimeout) => Thread.Sleep(millisecondsTimeout);
    }
}
