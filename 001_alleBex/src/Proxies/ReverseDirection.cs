/*
 * Returns an XYZ pointing the opposite way: (1, -2, 3) becomes (-1, 2, -3).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReverseDirection
    {
        internal static XYZ Invoke(XYZ vector) => vector.Negate();
    }
}
