/*
 * Maps a UV point on a face to its 3D XYZ position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0218
    {
        internal static XYZ Call(Face face, UV point) => face.Evaluate(point);
    }
}
