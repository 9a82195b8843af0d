/*
 * Runs the action on each name in list order; changing the list during the run throws.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot127
    {
        internal static void Call(List<string> names, Action<string> action) => names.ForEach(action);
    }
}
