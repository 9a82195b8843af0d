/*
 * Reads the Document that a FabricationRouter holds; Invoke and Get return that same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0153
    {
        internal static Document Invoke(FabricationRouter router) => router.Document;

        internal static Document Get(FabricationRouter router) => router.Document;
    }
}
