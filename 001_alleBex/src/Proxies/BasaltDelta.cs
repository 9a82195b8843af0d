/*
 * Adds a renumber collection mode with its text to the dictionary; a key already present throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class BasaltDelta
    {
        internal static void Call(Dictionary<RenumberCollectionMode, string> items, RenumberCollectionMode key, string value) => items.Add(key, value);
    }
}
