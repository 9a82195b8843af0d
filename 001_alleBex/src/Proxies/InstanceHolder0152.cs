/*
 * Reports whether two IntPtr values hold different addresses; for example, 0x10 and 0x20 give
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0152
    {
        internal static bool AreNotEqual(IntPtr first, IntPtr second) => first != second;
    }
}
