/*
 * Both methods return System.Drawing.Color.Red, written out in full because Autodesk.Revit.DB,
 * which is imported here, also defines Color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0202
    {
        internal static System.Drawing.Color Get() => System.Drawing.Color.Red;

        internal static System.Drawing.Color Invoke() => System.Drawing.Color.Red;
    }
}
