using System;

namespace alleBex
{
    internal static class ObjectEquality
    {
        internal static bool Call(Type left, Type right) => left == right;

        internal static bool Invoke(Type left, Type right) => left == right;

        internal static bool eca1be15dda8420c2373091f2099d2567d0(Type left, Type right) => left == right;
    }
}
