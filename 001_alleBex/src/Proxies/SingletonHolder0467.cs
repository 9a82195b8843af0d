/*
 * Runs the action on each list item in order, using List.ForEach.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0467
    {
        internal static void Invoke<T>(List<T> items, Action<T> action) => items.ForEach(action);
    }
}
