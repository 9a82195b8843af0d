/*
 * Returns the unit Z axis vector (0, 0, 1), and Invoke, Get and Call all return the same
 * XYZ.BasisZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0423
    {
        internal static XYZ Invoke() => XYZ.BasisZ;

        internal static XYZ Get() => XYZ.BasisZ;

        internal static XYZ Call() => XYZ.BasisZ;
    }
}
