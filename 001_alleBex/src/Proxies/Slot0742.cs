/*
 * Creates a new, empty list of grid cells on each call.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot0742
    {
        internal static List<GridCell> Invoke() => new List<GridCell>();
    }
}
