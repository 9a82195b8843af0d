using System;

namespace alleBex
{
    internal static class SharedHolder27
    {
        internal static int eca1be15dda8420c2373091f2099d2567d0(int saved, int designed) => Math.Max(saved, designed);

        internal static int Invoke(int saved, int designed) => Math.Max(saved, designed);
    }
}
