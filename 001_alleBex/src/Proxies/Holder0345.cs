/*
 * Any of the four identical methods returns first × second. Order matters: (1,0,0)×(0,1,0) gives
 * (0,0,1), but swapping the inputs gives (0,0,-1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0345
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ Apply(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ Call(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ CrossProduct(XYZ first, XYZ second) => first.CrossProduct(second);
    }
}
