using System;

namespace alleBex
{
    internal static class Birch2
    {
        internal static DateTime eca1be15dda8420c2373091f2099d2567d0(ref DateTime dateTime) => dateTime.ToUniversalTime();
    }
}
