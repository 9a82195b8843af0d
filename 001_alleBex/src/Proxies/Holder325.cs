/*
 * Creates a new, empty dictionary from RenumberCollectionMode values to strings. The entries are
 * added by the caller.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder325
    {
        internal static Dictionary<RenumberCollectionMode, string> Invoke() => new Dictionary<RenumberCollectionMode, string>();
    }
}
