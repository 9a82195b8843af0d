/*
 * Returns how many strings a list holds; a null list throws.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class EtaSlot
    {
        internal static int Call(List<string> items) => items.Count;
    }
}
