using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0226
    {
        /// <summary>
        /// Reads the key of a pair passed by reference.
        /// </summary>
        internal static TKey Read<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Key;
    }
}
