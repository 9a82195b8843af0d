/*
 * Both methods return the larger of saved and designed. Example: (3, 7) gives 7.
 */
using System;

namespace alleBex
{
    internal static class SharedHolder27
    {
        internal static int Max(int saved, int designed) => Math.Max(saved, designed);

        internal static int Invoke(int saved, int designed) => Math.Max(saved, designed);
    }
}
