using System;

namespace alleBex
{
    internal static class SharedHolder12
    {
        internal static Exception Call(string message) => new InvalidOperationException(message);

        internal static Exception eca1be15dda8420c2373091f2099d2567d0(string message) => new InvalidOperationException(message);
    }
}
