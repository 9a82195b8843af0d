/*
 * Returns the FabricationPairBuilder stored in the mapper field of a DuctSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0785
    {
        internal static FabricationPairBuilder Invoke(DuctSegment segment) => segment.mapper;
    }
}
