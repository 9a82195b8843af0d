using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class Kestrel4
    {
        internal static DataTable eca1be15dda8420c2373091f2099d2567d0() => new DataTable();
    }
}
