/*
 * Returns how many product list entries the fabrication part has, from GetProductListEntryCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder672
    {
        internal static int Invoke(FabricationPart part) => part.GetProductListEntryCount();
    }
}
