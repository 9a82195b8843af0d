/*
 * Returns the enumerator's Current item. Call MoveNext first, because Current is undefined before
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0699
    {
        internal static T Invoke<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
