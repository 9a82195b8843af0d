/*
 * Allocates an ElementIntersection array of the given length, with every slot starting at its
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OpaqueDefinitionArrayFactory
    {
        internal static ElementIntersection[] CreateOpaqueDefinitionArray(int length) => new ElementIntersection[length];
    }
}
