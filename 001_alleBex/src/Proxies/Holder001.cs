/*
 * Applies the getter delegate to one item and returns what it yields.
 */
using System;

namespace alleBex
{
    internal static class Holder001
    {
        internal static object Invoke(Func<object, object> getter, object item) => getter(item);
    }
}
