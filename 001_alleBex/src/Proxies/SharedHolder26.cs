using System;

namespace alleBex
{
    internal static class SharedHolder26
    {
        internal static int eca1be15dda8420c2373091f2099d2567d0(ref DateTime dateTime) => dateTime.Year;
    }
}
