/*
 * Returns the hash code of a double that is passed by reference, and leaves the argument
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder19
    {
        internal static int Invoke(ref double value) => value.GetHashCode();
    }
}
