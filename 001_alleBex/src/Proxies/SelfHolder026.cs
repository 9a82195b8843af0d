/*
 * Appends one Revit Reference to the end of a ReferenceArray, so entries already in the array keep
 * their positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder026
    {
        internal static void Call(ReferenceArray references, Reference reference) => references.Append(reference);
    }
}
