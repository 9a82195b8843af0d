using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OmicronAnchor
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0(ref WindowInfo window) => window.Text;
    }
}
