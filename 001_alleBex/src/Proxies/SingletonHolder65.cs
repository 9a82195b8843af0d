/*
 * Maps a UV parameter point on a Revit face to its XYZ model position through Face.Evaluate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder65
    {
        internal static XYZ Invoke(Face face, UV point) => face.Evaluate(point);
    }
}
