using System;

namespace alleBex
{
    internal static class StaticHolder28
    {
        internal static void Call(Action action) => action();

        internal static void Invoke(Action action) => action();

        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(Action action) => action();
    }
}
