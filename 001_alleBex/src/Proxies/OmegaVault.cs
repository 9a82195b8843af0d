/*
 * Removes all items from a list, leaving its capacity unchanged.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class OmegaVault
    {
        internal static void Call<T>(List<T> list) => list.Clear();
    }
}
