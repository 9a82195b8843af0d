using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ecdaf4ecb55b37d84580fd0659d1f1ad800
    {
        internal static List<object> CreateList() => new List<object>();
    }
}
