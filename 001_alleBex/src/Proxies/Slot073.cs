/*
 * Returns the Value of a key-value pair passed by reference, so the struct is not copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot073
    {
        internal static TValue Read<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) => pair.Value;
    }
}
