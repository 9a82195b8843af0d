/*
 * Returns the geometry reference of a face, which can be null when the geometry was obtained
 * without computing references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder274
    {
        internal static Reference Invoke(Face face) => face.Reference;
    }
}
