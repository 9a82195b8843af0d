/*
 * Invokes a two-argument function with the given arguments and returns its result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder422
    {
        internal static TResult Invoke<T1, T2, TResult>(Func<T1, T2, TResult> function, T1 first, T2 second) => function(first, second);
    }
}
