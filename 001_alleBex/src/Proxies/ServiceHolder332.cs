/*
 * Selects a product list entry on the fabrication part by index; Revit needs an open transaction
 * for this change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder332
    {
        internal static void Invoke(FabricationPart part, int productListEntry) => part.ProductListEntry = productListEntry;
    }
}
