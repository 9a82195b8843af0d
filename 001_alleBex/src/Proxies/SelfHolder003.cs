/*
 * All four methods normalize the vector the same way, returning a unit-length XYZ: (3, 4, 0)
 * becomes (0.6, 0.8, 0).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder003
    {
        internal static XYZ Apply(XYZ vector) => vector.Normalize();

        internal static XYZ Call(XYZ vector) => vector.Normalize();

        internal static XYZ Invoke(XYZ vector) => vector.Normalize();

        internal static XYZ Normalize(XYZ vector) => vector.Normalize();
    }
}
